/*
 * Holds a Trigger that carries only an engine reference, which is also its subject. The
 * constructor sets languageType to Language, and accept dispatches to the matching visitor
 * overload.
 */
using Delta.LiveMM.RTState.Runtime;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.RTState.Operation
{
    public class MMEngineCheckNext : Trigger , IOperation
    {
        private IMetaObject engine;

        public MMEngineCheckNext(IMetaObject engine )
        {
            this.languageType = typeof(Language);
            this.engine = engine;
        }
        public override IMetaObject getSubject()
        {
            return engine;
        }

        public IMetaObject getEngine() { return engine; }
        public void setEngine(IMetaObject engine) { this.engine = engine; }

        /// <summary>
        /// Resolves to visit(MMEngineCheckNext); PreMigrator leaves that visit empty.
        /// </summary>
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
