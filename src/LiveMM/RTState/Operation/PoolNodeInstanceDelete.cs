/*
 * Effect that names a deleted pool instance pni together with its engine, node and amount. Its
 * subject is pni. The constructor fixes those four values. oldNode and oldAmount start unset and
 * can be filled in later by the code that applies the delete.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.RTState.Runtime;

namespace Delta.LiveMM.RTState.Operation
{
    /// <summary>
    /// Records the deletion of a pool node instance. oldNode and oldAmount are set only through
    /// their setters.
    /// </summary>
    public class PoolNodeInstanceDelete : Effect, IOperation
    {
        /// <summary>
        /// The Past attribute marks pni both here and on the constructor parameter.
        /// </summary>
        [Past]
        private IMetaObject pni;
        private IMetaObject engine;
        private IMetaObject node;
        private IntValue amount;
        /// <summary>
        /// No getters exist for these two fields; only the setters below touch them.
        /// </summary>
        private IMetaObject oldNode;
        private IntValue oldAmount;

        public PoolNodeInstanceDelete([Past] IMetaObject pni, IMetaObject engine, IMetaObject node, IntValue amount)
        {
            languageType = typeof(Language);
            this.pni = pni;
            this.engine = engine;
            this.node = node;
            this.amount = amount;
        }

        /// <summary>
        /// The subject is the instance being deleted.
        /// </summary>
        public override IMetaObject getSubject()
        {
            return pni;
        }

        public IMetaObject getPni() { return pni; }
        public IMetaObject getEngine() { return engine; }
        public IMetaObject getNode() { return node; }
        public IntValue getAmount() { return amount; }
        /// <summary>
        /// These two setters are the only mutators in the class.
        /// </summary>
        public void setOldNode(IMetaObject oldNode) { this.oldNode = oldNode; }
        public void setOldAmount(IntValue oldAmount) { this.oldAmount = oldAmount; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
