using Delta.Model.BaseType;

namespace Delta.Model.BaseOperation
{
    /// <summary>
    /// Gives the meta object with the old key a new key.
    /// </summary>
    public class ObjectKey : FixedOperation
    {
        private readonly ID newKey;

        public ObjectKey(ID id, ID newKey) : base(id)
        {
            this.newKey = newKey;
        }

        public ID getNewKey()
        {
            return newKey;
        }

        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
