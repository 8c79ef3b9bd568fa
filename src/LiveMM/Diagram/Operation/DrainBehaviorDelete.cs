/*
 * Represents an Effect operation that holds model references b and n plus an oldN slot. The Past
 * attribute marks both the field b and its constructor parameter, and b is returned as the
 * subject. accept dispatches to this file's visit overload on the partial IVisitor.
 */
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation {

	public partial interface IVisitor {
        void visit(DrainBehaviorDelete operation);
    }
    public class DrainBehaviorDelete : Effect, IOperation {
        [Past]
        private IMetaObject b;
        private IMetaObject n;
        /// <summary>
        /// The constructor leaves this unset, so getOldN returns null until setOldN stores a value.
        /// </summary>
        private IMetaObject oldN;
        public DrainBehaviorDelete([Past] IMetaObject b, IMetaObject n) {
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
        public IMetaObject getOldN() {
            return oldN;
        }
        public void setB(IMetaObject b) {
            this.b = b;
        }
        public void setN(IMetaObject n) {
            this.n = n;
        }
        public void setOldN(IMetaObject oldN) {
            this.oldN = oldN;
        }
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }

}
