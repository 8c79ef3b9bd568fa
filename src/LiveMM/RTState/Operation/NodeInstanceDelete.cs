using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.RTState.Runtime;

namespace Delta.LiveMM.RTState.Operation
{
    /// <summary>
    /// Trigger that deletes a node instance of any kind; the post-migrator turns it into the delete
    /// of its kind.
    /// </summary>
    public class NodeInstanceDelete : Trigger, IOperation
    {
        private IMetaObject ni;
        private IMetaObject engine;

        public NodeInstanceDelete(IMetaObject ni, IMetaObject engine)
        {
            languageType = typeof(Language);
            this.ni = ni;
            this.engine = engine;
        }

        public override IMetaObject getSubject()
        {
            return ni;
        }

        public IMetaObject getNi() { return ni; }
        public IMetaObject getEngine() { return engine; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
