/*
 * Value with a single shared instance, Null; the private constructor stops any other instance, so
 * a reference comparison with Null is enough.
 */
namespace Delta.Model.BaseType
{
    public class NullValue : Value
    {
        public static readonly NullValue Null = new NullValue();

        private NullValue()
        {
        }
        
        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
