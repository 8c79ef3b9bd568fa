/*
 * Wraps a string, possibly null, as an immutable Value node reached by visitors through the
 * StringValue overload.
 */
namespace Delta.Model.BaseType
{
    public class StringValue : Value
    {
        private readonly string value;

        public StringValue(string value) : base()
        {
            this.value = value;
        }

        public string getValue()
        {
            return value;
        }
        
        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
