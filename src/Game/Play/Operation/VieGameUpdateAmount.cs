using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.Play.Operation
{
    /// <summary>
    /// A trigger sent when the pool of this name gets a new amount; the labels and sprites bound to
    /// it follow.
    /// </summary>
    public class VieGameUpdateAmount : Trigger, IOperation
    {
        private IMetaObject g;
        private StringValue name;
        private IntValue amount;

        public VieGameUpdateAmount(IMetaObject g, StringValue name, IntValue amount)
        {
            languageType = typeof(Runtime.Language);
            this.g = g;
            this.name = name;
            this.amount = amount;
        }

        public override IMetaObject getSubject()
        {
            return g;
        }

        public IMetaObject getG()
        {
            return g;
        }

        public StringValue getName()
        {
            return name;
        }

        public IntValue getAmount()
        {
            return amount;
        }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
