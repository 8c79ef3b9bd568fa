/*
 * Holds a failure for ni on an engine as a Signal rather than an Effect or Trigger. It stores the
 * two references and sets languageType to Language. getSubject reports the engine, and accept
 * dispatches to the visitor.
 */
using Delta.LiveMM.RTState.Runtime;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.RTState.Operation
{
    public class MMEngineFailure : Signal , IOperation
    {
        private IMetaObject engine;
        private IMetaObject ni;

        public MMEngineFailure(IMetaObject engine , IMetaObject ni )
        {
            this.languageType = typeof(Language);
            this.engine = engine;
            this.ni = ni;
        }
        /// <summary>
        /// The engine, not ni, is the subject.
        /// </summary>
        public override IMetaObject getSubject()
        {
            return engine;
        }

        public IMetaObject getEngine() { return engine; }
        public IMetaObject getNi() { return ni; }
        public void setEngine(IMetaObject engine) { this.engine = engine; }
        public void setNi(IMetaObject ni) { this.ni = ni; }

        /// <summary>
        /// Resolves to visit(MMEngineFailure).
        /// </summary>
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
