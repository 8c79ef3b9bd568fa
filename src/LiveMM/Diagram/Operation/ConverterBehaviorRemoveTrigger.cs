/*
 * Represents a Trigger operation that holds two model references, b and t, and reports b as its
 * subject. The partial IVisitor declaration here adds a visit overload for this type, and accept
 * calls that overload with this instance.
 */
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation {

	public partial interface IVisitor {
        void visit(ConverterBehaviorRemoveTrigger operation);
    }
    public class ConverterBehaviorRemoveTrigger : Trigger, IOperation {
        private IMetaObject b;
        private IMetaObject t;
        public ConverterBehaviorRemoveTrigger(IMetaObject b, IMetaObject t) {
            this.languageType = typeof(Language);
            this.b = b;
            this.t = t;
        }
        public override IMetaObject getSubject() {
            return b;
        }
        public IMetaObject getB() {
            return b;
        }
        public IMetaObject getT() {
            return t;
        }
        public void setB(IMetaObject b) {
            this.b = b;
        }
        public void setT(IMetaObject t) {
            this.t = t;
        }
        /// <summary>
        /// Because this has the static type ConverterBehaviorRemoveTrigger, overload resolution
        /// picks the visit member declared above rather than any other overload.
        /// </summary>
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }

}
