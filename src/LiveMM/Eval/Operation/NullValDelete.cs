/*
 * Records deletion of a null value as an Effect operation whose only data is the deleted meta
 * object v, which getSubject also returns.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.Eval.Operation
{
    public class NullValDelete: Effect, IOperation {
        [Past] private IMetaObject v;

        public NullValDelete([Past]IMetaObject v) {
            // Tags the operation with the Eval runtime Language type, the same tag ValDelete sets.
            languageType = typeof(Delta.LiveMM.Eval.Runtime.Language);
            this.v = v;
        }

        public override IMetaObject getSubject() {
            return v;
        }

        public IMetaObject getV() {
            return v;
        }

        /// <summary>
        /// Replacing v also changes what getSubject reports, since both read this field.
        /// </summary>
        public void setV(IMetaObject v) {
            this.v = v;
        }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }    
}
