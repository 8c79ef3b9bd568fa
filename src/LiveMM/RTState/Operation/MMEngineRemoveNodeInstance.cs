/*
 * Holds the removal of a node instance from an engine as an Effect, mirroring
 * MMEngineAddNodeInstance. It keeps n and ni as separate references. getSubject reports the
 * engine, and accept dispatches to the matching visitor overload.
 */
using Delta.LiveMM.RTState.Runtime;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.RTState.Operation
{
    public class MMEngineRemoveNodeInstance : Effect , IOperation
    {
        private IMetaObject engine;
        /// <summary>
        /// n and ni are independent fields; the constructor takes n before ni, as in
        /// MMEngineAddNodeInstance.
        /// </summary>
        private IMetaObject n;
        private IMetaObject ni;

        public MMEngineRemoveNodeInstance(IMetaObject engine , IMetaObject n , IMetaObject ni )
        {
            this.languageType = typeof(Language);
            this.engine = engine;
            this.n = n;
            this.ni = ni;
        }
        public override IMetaObject getSubject()
        {
            return engine;
        }

        public IMetaObject getEngine() { return engine; }
        public IMetaObject getN() { return n; }
        public IMetaObject getNi() { return ni; }
        public void setEngine(IMetaObject engine) { this.engine = engine; }
        public void setN(IMetaObject n) { this.n = n; }
        public void setNi(IMetaObject ni) { this.ni = ni; }

        /// <summary>
        /// Resolves to visit(MMEngineRemoveNodeInstance).
        /// </summary>
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
