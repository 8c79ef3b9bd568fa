/*
 * Effect that records a new triggered flag for a pool instance and is addressed to that instance.
 * Unlike PoolNodeInstanceSetAmount, it carries no engine. The previous flag can be recorded later
 * through setOldTriggered.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.RTState.Runtime;

namespace Delta.LiveMM.RTState.Operation
{
    /// <summary>
    /// Records a change of the triggered flag of a pool node instance.
    /// </summary>
    public class PoolNodeInstanceSetTriggered : Effect, IOperation
    {
        /// <summary>
        /// pni and triggered are fixed by the constructor.
        /// </summary>
        private IMetaObject pni;
        private BoolValue triggered;
        /// <summary>
        /// Set only through setOldTriggered.
        /// </summary>
        private BoolValue oldTriggered;

        public PoolNodeInstanceSetTriggered(IMetaObject pni, BoolValue triggered)
        {
            languageType = typeof(Language);
            this.pni = pni;
            this.triggered = triggered;
        }

        public override IMetaObject getSubject()
        {
            return pni;
        }

        public IMetaObject getPni() { return pni; }
        public BoolValue getTriggered() { return triggered; }
        public void setOldTriggered(BoolValue oldTriggered) { this.oldTriggered = oldTriggered; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
