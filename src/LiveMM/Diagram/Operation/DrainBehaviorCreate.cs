/*
 * Represents an Effect operation that holds model references b and n. The Future attribute marks
 * both the field b and its constructor parameter, and b is the value reported as the subject.
 * accept dispatches to the visit overload added by this file's partial IVisitor declaration.
 */
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation {

	public partial interface IVisitor {
        void visit(DrainBehaviorCreate operation);
    }
    public class DrainBehaviorCreate : Effect, IOperation {
        [Future]
        private IMetaObject b;
        private IMetaObject n;
        public DrainBehaviorCreate([Future] IMetaObject b, IMetaObject n) {
            this.languageType = typeof(Language);
            this.b = b;
            this.n = n;
        }
        public override IMetaObject getSubject() {
            return b;
        }
        public IMetaObject getB() {
            return b;
        }
        public IMetaObject getN() {
            return n;
        }
        public void setB(IMetaObject b) {
            this.b = b;
        }
        public void setN(IMetaObject n) {
            this.n = n;
        }
        /// <summary>
        /// Overload resolution on this picks visit(DrainBehaviorCreate).
        /// </summary>
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }

}
