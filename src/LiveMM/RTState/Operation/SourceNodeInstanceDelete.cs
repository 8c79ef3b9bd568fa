/*
 * Effect that names a deleted source instance sni with its engine and node, addressed to sni.
 * Unlike the pool delete, it has no amount. The constructor fixes the three named values.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.RTState.Runtime;

namespace Delta.LiveMM.RTState.Operation
{
    /// <summary>
    /// Records the deletion of a source node instance. oldNode is set only through its setter.
    /// </summary>
    public class SourceNodeInstanceDelete : Effect, IOperation
    {
        /// <summary>
        /// The Past attribute marks sni both here and on the constructor parameter.
        /// </summary>
        [Past]
        private IMetaObject sni;
        private IMetaObject engine;
        private IMetaObject node;
        /// <summary>
        /// Left unset by the constructor; only setOldNode assigns it.
        /// </summary>
        private IMetaObject oldNode;

        public SourceNodeInstanceDelete([Past] IMetaObject sni, IMetaObject engine, IMetaObject node)
        {
            languageType = typeof(Language);
            this.sni = sni;
            this.engine = engine;
            this.node = node;
        }

        public override IMetaObject getSubject()
        {
            return sni;
        }

        public IMetaObject getSni() { return sni; }
        public IMetaObject getEngine() { return engine; }
        public IMetaObject getNode() { return node; }
        /// <summary>
        /// The only mutator in the class.
        /// </summary>
        public void setOldNode(IMetaObject oldNode) { this.oldNode = oldNode; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
