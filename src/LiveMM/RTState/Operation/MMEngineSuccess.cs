/*
 * Signal addressed to the engine and naming the node instance ni. Both values are fixed by the
 * constructor and only read afterwards. Whatever reacts to the success does so through the visit
 * overload that accept reaches.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.RTState.Runtime;

namespace Delta.LiveMM.RTState.Operation
{
    /// <summary>
    /// Signal reporting that node instance ni succeeded on this engine; the counterpart of
    /// MMEngineFailure.
    /// </summary>
    public class MMEngineSuccess : Signal, IOperation
    {
        /// <summary>
        /// Set only by the constructor and read through the getters.
        /// </summary>
        private IMetaObject engine;
        private IMetaObject ni;

        public MMEngineSuccess(IMetaObject engine, IMetaObject ni)
        {
            languageType = typeof(Language);
            this.engine = engine;
            this.ni = ni;
        }

        public override IMetaObject getSubject()
        {
            return engine;
        }

        public IMetaObject getEngine() { return engine; }
        public IMetaObject getNi() { return ni; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
