using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.RTState.Runtime;

namespace Delta.LiveMM.RTState.Operation
{
    /// <summary>
    /// Trigger that sets the triggered flag of a node instance of any kind, through the effect of
    /// its kind.
    /// </summary>
    public class NodeInstanceSetTriggered : Trigger, IOperation
    {
        private IMetaObject ni;
        private BoolValue triggered;

        public NodeInstanceSetTriggered(IMetaObject ni, BoolValue triggered)
        {
            languageType = typeof(Language);
            this.ni = ni;
            this.triggered = triggered;
        }

        public override IMetaObject getSubject()
        {
            return ni;
        }

        public IMetaObject getNi() { return ni; }
        public BoolValue getTriggered() { return triggered; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
