/*
 * Trigger that carries a node instance, an engine and an amount. Unlike the MMEngine operations,
 * its subject is the node instance ni. The engine is only a carried argument. How the amount is
 * added is left to the visit overload that accept reaches.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.RTState.Runtime;

namespace Delta.LiveMM.RTState.Operation
{
    /// <summary>
    /// Trigger that adds resources to a node instance; for a pool it becomes a new amount.
    /// </summary>
    public class NodeInstanceAddAmount : Trigger, IOperation
    {
        /// <summary>
        /// All three fields are assigned only by the constructor.
        /// </summary>
        private IMetaObject ni;
        private IMetaObject engine;
        private IntValue amount;

        public NodeInstanceAddAmount(IMetaObject ni, IMetaObject engine, IntValue amount)
        {
            languageType = typeof(Language);
            this.ni = ni;
            this.engine = engine;
            this.amount = amount;
        }

        /// <summary>
        /// Addressed to ni, not to the engine.
        /// </summary>
        public override IMetaObject getSubject()
        {
            return ni;
        }

        public IMetaObject getNi() { return ni; }
        public IMetaObject getEngine() { return engine; }
        public IntValue getAmount() { return amount; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
