/*
 * Effect that names a new source instance sni, its engine and its node, with sni as its subject.
 * Unlike the pool create, it carries no amount. The constructor fixes all three values.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.RTState.Runtime;

namespace Delta.LiveMM.RTState.Operation
{
    /// <summary>
    /// Records the creation of a source node instance.
    /// </summary>
    public class SourceNodeInstanceCreate : Effect, IOperation
    {
        /// <summary>
        /// The Future attribute marks sni both here and on the constructor parameter.
        /// </summary>
        [Future]
        private IMetaObject sni;
        private IMetaObject engine;
        private IMetaObject node;

        public SourceNodeInstanceCreate([Future] IMetaObject sni, IMetaObject engine, IMetaObject node)
        {
            languageType = typeof(Language);
            this.sni = sni;
            this.engine = engine;
            this.node = node;
        }

        /// <summary>
        /// Addressed to the instance being created.
        /// </summary>
        public override IMetaObject getSubject()
        {
            return sni;
        }

        public IMetaObject getSni() { return sni; }
        public IMetaObject getEngine() { return engine; }
        public IMetaObject getNode() { return node; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
