/*
 * Records deletion of a value as a Trigger operation, holding the deleted meta object v as its
 * subject, and mirrors NullValDelete apart from that base class.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.Eval.Operation
{
    public class ValDelete: Trigger, IOperation {
        [Past] private IMetaObject v;

        public ValDelete([Past]IMetaObject v) {
            // Tags the operation with the Eval runtime Language type.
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
