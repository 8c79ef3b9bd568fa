/*
 * Wraps an enum member, stored as a plain object with no type check, as an immutable Value node
 * for visitors.
 */
namespace Delta.Model.BaseType
{
    public class EnumValue : Value
    {
        private readonly object value;

        public EnumValue(object value) : base()
        {
            this.value = value;
        }

        public object getValue()
        {
            return value;
        }
        
        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
