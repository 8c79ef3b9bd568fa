using Delta.Model.BaseType;

namespace Delta.Model.BaseOperation
{
    /// <summary>
    /// Removes the last item of the list at the path. The removed item is recorded when it is
    /// applied, unless it was given.
    /// </summary>
    public class ListPop : RelativeOperation, IReplaceable
    {
        private Value oldValue;

        public ListPop(Path path, Value oldValue) : base(path)
        {
            this.oldValue = oldValue;
        }

        public bool hasOldValue()
        {
            return oldValue != null;
        }

        public void setOldValue(Value oldValue)
        {
            this.oldValue = oldValue;
        }

        public Value getOldValue()
        {
            return oldValue;
        }

        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
