/*
 * Signal addressed to the engine that names the node instance ni and the edge it fired. The
 * constructor sets all three values and the class offers only getters. Any reaction comes through
 * the visit overload that accept reaches.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.RTState.Runtime;

namespace Delta.LiveMM.RTState.Operation
{
    /// <summary>
    /// Signal reporting that node instance ni fired the trigger edge. It changes no state by
    /// itself.
    /// </summary>
    public class MMEngineTriggerEdge : Signal, IOperation
    {
        /// <summary>
        /// Fixed at construction; no setters exist.
        /// </summary>
        private IMetaObject engine;
        private IMetaObject ni;
        private IMetaObject edge;

        public MMEngineTriggerEdge(IMetaObject engine, IMetaObject ni, IMetaObject edge)
        {
            languageType = typeof(Language);
            this.engine = engine;
            this.ni = ni;
            this.edge = edge;
        }

        /// <summary>
        /// The subject is the engine, not ni or edge.
        /// </summary>
        public override IMetaObject getSubject()
        {
            return engine;
        }

        public IMetaObject getEngine() { return engine; }
        public IMetaObject getNi() { return ni; }
        public IMetaObject getEdge() { return edge; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
