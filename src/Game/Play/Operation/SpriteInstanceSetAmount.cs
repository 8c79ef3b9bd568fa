/*
 * Carries a new amount for one sprite instance as an effect: the constructor takes the instance
 * and the amount, and the previous amount is added afterwards through setOldAmount. accept passes
 * this object to the visitor's visit for this type.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.Play.Operation
{
    /// <summary>
    /// Records the amount a sprite instance shows.
    /// </summary>
    public class SpriteInstanceSetAmount : Effect, IOperation
    {
        private IMetaObject si;
        private IntValue amount;
        /// <summary>
        /// Null after construction; only setOldAmount assigns it.
        /// </summary>
        private IntValue oldAmount;

        public SpriteInstanceSetAmount(IMetaObject si, IntValue amount)
        {
            languageType = typeof(Runtime.Language);
            this.si = si;
            this.amount = amount;
        }

        public override IMetaObject getSubject()
        {
            return si;
        }

        public IMetaObject getSi()
        {
            return si;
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
