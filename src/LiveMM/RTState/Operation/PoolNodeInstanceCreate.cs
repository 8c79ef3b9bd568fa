/*
 * Effect that names the new pool instance pni, its engine, its node and its start amount. Its
 * subject is pni, so the effect is addressed to the very instance it brings into being. All four
 * values are fixed by the constructor.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.RTState.Runtime;

namespace Delta.LiveMM.RTState.Operation
{
    /// <summary>
    /// Records the creation of a pool node instance holding its start amount.
    /// </summary>
    public class PoolNodeInstanceCreate : Effect, IOperation
    {
        /// <summary>
        /// The Future attribute marks pni both here and on the constructor parameter.
        /// </summary>
        [Future]
        private IMetaObject pni;
        private IMetaObject engine;
        private IMetaObject node;
        private IntValue amount;

        public PoolNodeInstanceCreate([Future] IMetaObject pni, IMetaObject engine, IMetaObject node, IntValue amount)
        {
            languageType = typeof(Language);
            this.pni = pni;
            this.engine = engine;
            this.node = node;
            this.amount = amount;
        }

        /// <summary>
        /// The subject is the instance being created, not the engine.
        /// </summary>
        public override IMetaObject getSubject()
        {
            return pni;
        }

        public IMetaObject getPni() { return pni; }
        public IMetaObject getEngine() { return engine; }
        public IMetaObject getNode() { return node; }
        public IntValue getAmount() { return amount; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
