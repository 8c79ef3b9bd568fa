/*
 * Holds an Effect that adds push-any work for ni on an engine. It stores the two references and
 * sets languageType to Language. getSubject reports the engine. Only the class and its visitor
 * overload set it apart from the other three work variants.
 */
using Delta.LiveMM.RTState.Runtime;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.RTState.Operation
{
    public class MMEngineAddPushAnyWork : Effect , IOperation
    {
        private IMetaObject engine;
        private IMetaObject ni;

        public MMEngineAddPushAnyWork(IMetaObject engine , IMetaObject ni )
        {
            this.languageType = typeof(Language);
            this.engine = engine;
            this.ni = ni;
        }
        /// <summary>
        /// The subject is the engine, not ni.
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
        /// Resolves to visit(MMEngineAddPushAnyWork).
        /// </summary>
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
