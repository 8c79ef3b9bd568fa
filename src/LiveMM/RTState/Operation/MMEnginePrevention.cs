/*
 * Holds a prevention for ni on an engine as a Signal. It also keeps a condition reference. The
 * constructor stores all three references and sets languageType to Language. getSubject reports
 * the engine, and accept dispatches to the visitor.
 */
using Delta.LiveMM.RTState.Runtime;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.RTState.Operation
{
    public class MMEnginePrevention : Signal , IOperation
    {
        private IMetaObject engine;
        private IMetaObject ni;
        /// <summary>
        /// Stored exactly as passed and exposed only through getCondition and setCondition.
        /// </summary>
        private IMetaObject condition;

        public MMEnginePrevention(IMetaObject engine , IMetaObject ni , IMetaObject condition )
        {
            this.languageType = typeof(Language);
            this.engine = engine;
            this.ni = ni;
            this.condition = condition;
        }
        /// <summary>
        /// The engine, not ni or condition, is the subject.
        /// </summary>
        public override IMetaObject getSubject()
        {
            return engine;
        }

        public IMetaObject getEngine() { return engine; }
        public IMetaObject getNi() { return ni; }
        public IMetaObject getCondition() { return condition; }
        public void setEngine(IMetaObject engine) { this.engine = engine; }
        public void setNi(IMetaObject ni) { this.ni = ni; }
        public void setCondition(IMetaObject condition) { this.condition = condition; }

        /// <summary>
        /// Resolves to visit(MMEnginePrevention).
        /// </summary>
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
