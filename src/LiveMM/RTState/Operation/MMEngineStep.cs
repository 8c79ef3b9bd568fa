using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.RTState.Runtime;

namespace Delta.LiveMM.RTState.Operation
{
    /// <summary>
    /// Trigger for one step of the engine: prepare the work, do it, and check for a next step.
    /// </summary>
    public class MMEngineStep : Trigger, IOperation
    {
        private IMetaObject engine;

        public MMEngineStep(IMetaObject engine)
        {
            languageType = typeof(Language);
            this.engine = engine;
        }

        public override IMetaObject getSubject()
        {
            return engine;
        }

        public IMetaObject getEngine() { return engine; }
        public void setEngine(IMetaObject engine) { this.engine = engine; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
