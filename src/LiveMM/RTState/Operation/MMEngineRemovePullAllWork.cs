/*
 * Operation naming an engine, a position and a node instance, addressed to the engine rather than
 * to ni. The constructor fixes all three values, and nothing changes them afterwards. What the
 * removal does is left to the visit overload that accept reaches.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.RTState.Runtime;

namespace Delta.LiveMM.RTState.Operation
{
    /// <summary>
    /// Removes node instance ni at position pos from the pull-all work list; the counterpart of
    /// MMEngineAddPullAllWork.
    /// </summary>
    public class MMEngineRemovePullAllWork : Effect, IOperation
    {
        /// <summary>
        /// Assigned only by the constructor and read through the getters below.
        /// </summary>
        private IMetaObject engine;
        private IntValue pos;
        private IMetaObject ni;

        public MMEngineRemovePullAllWork(IMetaObject engine, IntValue pos, IMetaObject ni)
        {
            languageType = typeof(Language);
            this.engine = engine;
            this.pos = pos;
            this.ni = ni;
        }

        /// <summary>
        /// The subject is the engine even though the entry concerns ni.
        /// </summary>
        public override IMetaObject getSubject()
        {
            return engine;
        }

        public IMetaObject getEngine() { return engine; }
        public IntValue getPos() { return pos; }
        public IMetaObject getNi() { return ni; }

        /// <summary>
        /// Double dispatch: the call resolves at compile time to the visit overload for this class.
        /// </summary>
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
