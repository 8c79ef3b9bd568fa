using Delta.Model.BaseType;

namespace Delta.Model.BaseOperation
{
    /// <summary>
    /// Removes an element from the set at the path.
    /// </summary>
    public class SetRemove : RelativeOperation
    {
        private readonly Value element;

        public SetRemove(Path path, Value element) : base(path)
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
