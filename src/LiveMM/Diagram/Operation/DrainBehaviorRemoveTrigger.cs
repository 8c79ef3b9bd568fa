/*
 * Represents a Trigger operation that holds model references b and t and reports b as its subject.
 * Setters can swap either reference after construction, and accept routes the instance to the
 * visit overload that this file adds to the partial IVisitor interface.
 */
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation {

	public partial interface IVisitor {
        void visit(DrainBehaviorRemoveTrigger operation);
    }
    public class DrainBehaviorRemoveTrigger : Trigger, IOperation {
        private IMetaObject b;
        private IMetaObject t;
        public DrainBehaviorRemoveTrigger(IMetaObject b, IMetaObject t) {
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
        /// Overload resolution on the static type of this selects
        /// visit(DrainBehaviorRemoveTrigger).
        /// </summary>
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }

}
