using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.RTState.Runtime;

namespace Delta.LiveMM.RTState.Operation
{
    /// <summary>
    /// Trigger that does the next item of the push-all work list, and queues itself again until the
    /// list is empty.
    /// </summary>
    public class MMEngineStepPushAll : Trigger, IOperation
    {
        private IMetaObject engine;

        public MMEngineStepPushAll(IMetaObject engine)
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
