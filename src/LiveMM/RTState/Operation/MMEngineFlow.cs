/*
 * Holds a Trigger describing a flow on an engine. It records a source node instance, an edge, a
 * target node instance and an IntValue amount. The constructor takes them in that order and sets
 * languageType to Language. getSubject reports the engine, so visitors that group by subject see
 * the flow under the engine rather than under either node instance. Each part can be replaced
 * through its own setter.
 */
using Delta.LiveMM.RTState.Runtime;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.RTState.Operation
{
    public class MMEngineFlow : Trigger , IOperation
    {
        private IMetaObject engine;
        /// <summary>
        /// Source and target are kept as separate fields, with edge between them; swapping the
        /// constructor arguments would swap their meaning for anything reading the getters.
        /// </summary>
        private IMetaObject srcNodeInstance;
        private IMetaObject edge;
        private IMetaObject tgtNodeInstance;
        /// <summary>
        /// Stored as an IntValue exactly as passed; nothing here checks its sign or range.
        /// </summary>
        private IntValue amount;

        public MMEngineFlow(IMetaObject engine , IMetaObject srcNodeInstance , IMetaObject edge , IMetaObject tgtNodeInstance , IntValue amount )
        {
            this.languageType = typeof(Language);
            this.engine = engine;
            this.srcNodeInstance = srcNodeInstance;
            this.edge = edge;
            this.tgtNodeInstance = tgtNodeInstance;
            this.amount = amount;
        }
        public override IMetaObject getSubject()
        {
            return engine;
        }

        public IMetaObject getEngine() { return engine; }
        public IMetaObject getSrcNodeInstance() { return srcNodeInstance; }
        public IMetaObject getEdge() { return edge; }
        public IMetaObject getTgtNodeInstance() { return tgtNodeInstance; }
        public IntValue getAmount() { return amount; }
        public void setEngine(IMetaObject engine) { this.engine = engine; }
        public void setSrcNodeInstance(IMetaObject srcNodeInstance) { this.srcNodeInstance = srcNodeInstance; }
        public void setEdge(IMetaObject edge) { this.edge = edge; }
        public void setTgtNodeInstance(IMetaObject tgtNodeInstance) { this.tgtNodeInstance = tgtNodeInstance; }
        public void setAmount(IntValue amount) { this.amount = amount; }

        /// <summary>
        /// Resolves to visit(MMEngineFlow), which PreMigrator leaves empty.
        /// </summary>
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
