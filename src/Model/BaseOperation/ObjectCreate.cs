using Delta.Model.BaseType;

namespace Delta.Model.BaseOperation
{
    /// <summary>
    /// Creates the object of the named type for the meta object with this key, or brings back the
    /// instance a retired meta object kept.
    /// </summary>
    public class ObjectCreate : FixedOperation
    {
        private readonly StringValue typeName;

        public ObjectCreate(ID id, StringValue typeName) : base(id)
        {
            this.typeName = typeName;
        }

        public StringValue getTypeName()
        {
            return typeName;
        }

        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
