/*
 * Wraps a bool as an immutable Value node, which visitors reach through the BoolValue overload of
 * visit.
 */
namespace Delta.Model.BaseType
{
    public class BoolValue : Value
    {
        private readonly bool value;

        public BoolValue(bool value) : base()
        {
            this.value = value;
        }
        
        public bool getValue()
        {
            return value;
        }
        
        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
