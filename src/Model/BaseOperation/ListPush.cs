/*
 * Records appending a value to the list at the inherited path, with no index, and hands itself to
 * visitors through double dispatch.
 */
using Delta.Model.BaseType;

namespace Delta.Model.BaseOperation
{
    public class ListPush : RelativeOperation
    {
        private readonly Value value;

        public ListPush(Path path, Value value) : base(path)
        {
            this.value = value;
        }

        public Value getValue()
        {
            return value;
        }
        
        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
