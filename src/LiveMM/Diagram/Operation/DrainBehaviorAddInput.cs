/*
 * Represents a Trigger operation that holds model references b and f and reports b as its subject.
 * Setters can swap either reference after construction, and accept routes the instance to the
 * visit overload that this file adds to the partial IVisitor interface.
 */
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation {

	public partial interface IVisitor {
        void visit(DrainBehaviorAddInput operation);
    }
    public class DrainBehaviorAddInput : Trigger, IOperation {
        private IMetaObject b;
        private IMetaObject f;
        public DrainBehaviorAddInput(IMetaObject b, IMetaObject f) {
            this.languageType = typeof(Language);
            this.b = b;
            this.f = f;
        }
        public override IMetaObject getSubject() {
            return b;
        }
        public IMetaObject getB() {
            return b;
        }
        public IMetaObject getF() {
            return f;
        }
        public void setB(IMetaObject b) {
            this.b = b;
        }
        public void setF(IMetaObject f) {
            this.f = f;
        }
        /// <summary>
        /// Overload resolution on the static type of this selects visit(DrainBehaviorAddInput).
        /// </summary>
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }

}
