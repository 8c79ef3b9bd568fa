/*
 * Represents a Trigger operation that holds model references b and c and reports b as its subject.
 * Both can be replaced through setters after construction, and accept routes the instance to the
 * visit overload that this file adds to the partial IVisitor interface.
 */
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation {

	public partial interface IVisitor {
        void visit(DrainBehaviorAddCondition operation);
    }
    public class DrainBehaviorAddCondition : Trigger, IOperation {
        private IMetaObject b;
        private IMetaObject c;
        public DrainBehaviorAddCondition(IMetaObject b, IMetaObject c) {
            this.languageType = typeof(Language);
            this.b = b;
            this.c = c;
        }
        public override IMetaObject getSubject() {
            return b;
        }
        public IMetaObject getB() {
            return b;
        }
        public IMetaObject getC() {
            return c;
        }
        public void setB(IMetaObject b) {
            this.b = b;
        }
        public void setC(IMetaObject c) {
            this.c = c;
        }
        /// <summary>
        /// Overload resolution on the static type of this selects visit(DrainBehaviorAddCondition).
        /// </summary>
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }

}
