using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.RTState.Runtime;

namespace Delta.LiveMM.RTState.Operation
{
    /// <summary>
    /// Trigger that fires the user node of this name on the engine; the post-migrator turns it into
    /// an activation and a step.
    /// </summary>
    public class MMEngineTrigger : Trigger, IOperation
    {
        private IMetaObject engine;
        private StringValue nodeName;

        public MMEngineTrigger(IMetaObject engine, StringValue nodeName)
        {
            languageType = typeof(Language);
            this.engine = engine;
            this.nodeName = nodeName;
        }

        public override IMetaObject getSubject()
        {
            return engine;
        }

        public IMetaObject getEngine() { return engine; }
        public StringValue getNodeName() { return nodeName; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
