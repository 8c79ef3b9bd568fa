/*
 * Carries a new amount for one label instance as an effect: the constructor takes the instance and
 * the amount, and the previous amount is added afterwards through setOldAmount. accept passes this
 * object to the visitor's visit for this type.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.Play.Operation
{
    /// <summary>
    /// Records the amount a label instance shows.
    /// </summary>
    public class LabelInstanceSetAmount : Effect, IOperation
    {
        private IMetaObject li;
        private IntValue amount;
        /// <summary>
        /// Null after construction; only setOldAmount assigns it.
        /// </summary>
        private IntValue oldAmount;

        public LabelInstanceSetAmount(IMetaObject li, IntValue amount)
        {
            languageType = typeof(Runtime.Language);
            this.li = li;
            this.amount = amount;
        }

        public override IMetaObject getSubject()
        {
            return li;
        }

        public IMetaObject getLi()
        {
            return li;
        }

        public IntValue getAmount()
        {
            return amount;
        }

        public void setOldAmount(IntValue oldAmount)
        {
            this.oldAmount = oldAmount;
        }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
