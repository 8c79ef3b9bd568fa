using Delta.Model.BaseType;

namespace Delta.Model.BaseOperation
{
    /// <summary>
    /// Retires the object of the meta object with this key. The type name lets the inverse create it
    /// again.
    /// </summary>
    public class ObjectDelete : FixedOperation
    {
        private readonly StringValue typeName;

        public ObjectDelete(ID id, StringValue typeName) : base(id)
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
