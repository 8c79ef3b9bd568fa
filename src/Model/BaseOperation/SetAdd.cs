using Delta.Model.BaseType;

namespace Delta.Model.BaseOperation
{
    /// <summary>
    /// Adds an element to the set at the path.
    /// </summary>
    public class SetAdd : RelativeOperation
    {
        private readonly Value element;

        public SetAdd(Path path, Value element) : base(path)
        {
            this.element = element;
        }

        public Value getElement()
        {
            return element;
        }

        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
