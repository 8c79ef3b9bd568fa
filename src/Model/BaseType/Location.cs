namespace Delta.Model.BaseType
{
    /// <summary>
    /// Source position of a value or command: the line and column where it begins, both counted
    /// from 1.
    /// </summary>
    public class Location : Value
    {
        private readonly int beginLine;
        private readonly int beginColumn;

        public Location(int beginLine, int beginColumn) : base()
        {
            this.beginLine = beginLine;
            this.beginColumn = beginColumn;
        }

        public int getBeginLine()
        {
            return beginLine;
        }

        public int getBeginColumn()
        {
            return beginColumn;
        }

        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
