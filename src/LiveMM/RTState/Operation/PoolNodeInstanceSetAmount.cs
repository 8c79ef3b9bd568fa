/*
 * Effect that records a new amount for a pool instance. It is addressed to pni and also carries
 * the engine. The constructor fixes pni, engine and amount. oldAmount starts unset and can be
 * recorded later through setOldAmount.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.RTState.Runtime;

namespace Delta.LiveMM.RTState.Operation
{
    /// <summary>
    /// Records a new amount of a pool node instance.
    /// </summary>
    public class PoolNodeInstanceSetAmount : Effect, IOperation
    {
        /// <summary>
        /// pni, engine and amount are assigned only by the constructor.
        /// </summary>
        private IMetaObject pni;
        private IMetaObject engine;
        private IntValue amount;
        /// <summary>
        /// Touched only by setOldAmount.
        /// </summary>
        private IntValue oldAmount;

        public PoolNodeInstanceSetAmount(IMetaObject pni, IMetaObject engine, IntValue amount)
        {
            languageType = typeof(Language);
            this.pni = pni;
            this.engine = engine;
            this.amount = amount;
        }

        /// <summary>
        /// The subject is the pool instance, not the engine.
        /// </summary>
        public override IMetaObject getSubject()
        {
            return pni;
        }

        public IMetaObject getPni() { return pni; }
        public IMetaObject getEngine() { return engine; }
        public IntValue getAmount() { return amount; }
        public void setOldAmount(IntValue oldAmount) { this.oldAmount = oldAmount; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
