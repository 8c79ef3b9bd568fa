/*
 * Wraps an int as an immutable Value node, dispatched to visitors through the IntValue overload.
 */
namespace Delta.Model.BaseType
{
    public class IntValue : Value
    {
        private readonly int value;

        public IntValue(int value) : base()
        {
            this.value = value;
        }

        public int getValue()
        {
            return value;
        }
        
        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
