using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.RTState.Runtime;

namespace Delta.LiveMM.RTState.Operation
{
    /// <summary>
    /// Trigger that does the next item of the pull-any work list, and queues itself again until the
    /// list is empty.
    /// </summary>
    public class MMEngineStepPullAny : Trigger, IOperation
    {
        private IMetaObject engine;

        public MMEngineStepPullAny(IMetaObject engine)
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
