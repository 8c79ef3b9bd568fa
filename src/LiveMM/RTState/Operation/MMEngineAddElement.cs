/*
 * Holds a request to add element e to an engine, modelled as a Trigger. Only two references are
 * kept, and getSubject reports the engine. accept dispatches to the visitor overload for this
 * type.
 */
using Delta.LiveMM.RTState.Runtime;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.RTState.Operation
{
    public class MMEngineAddElement : Trigger , IOperation
    {
        private IMetaObject engine;
        private IMetaObject e;

        public MMEngineAddElement(IMetaObject engine , IMetaObject e )
        {
            this.languageType = typeof(Language);
            this.engine = engine;
            this.e = e;
        }
        public override IMetaObject getSubject()
        {
            return engine;
        }

        public IMetaObject getEngine() { return engine; }
        public IMetaObject getE() { return e; }
        public void setEngine(IMetaObject engine) { this.engine = engine; }
        public void setE(IMetaObject e) { this.e = e; }

        /// <summary>
        /// Resolves to visit(MMEngineAddElement) on the given visitor.
        /// </summary>
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
