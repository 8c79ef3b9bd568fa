/*
 * Represents an Effect operation that holds model references b and t plus a third slot, oldT, and
 * reports b as its subject. Setters can replace any of the three, and accept dispatches to the
 * visit overload added by this file's partial IVisitor declaration.
 */
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation {

	public partial interface IVisitor {
        void visit(ConverterBehaviorStoreTrigger operation);
    }
    public class ConverterBehaviorStoreTrigger : Effect, IOperation {
        private IMetaObject b;
        private IMetaObject t;
        /// <summary>
        /// The constructor leaves this unset, so getOldT returns null until setOldT is called.
        /// </summary>
        private IMetaObject oldT;
        public ConverterBehaviorStoreTrigger(IMetaObject b, IMetaObject t) {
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
        public IMetaObject getOldT() {
            return oldT;
        }
        public void setB(IMetaObject b) {
            this.b = b;
        }
        public void setT(IMetaObject t) {
            this.t = t;
        }
        public void setOldT(IMetaObject oldT) {
            this.oldT = oldT;
        }
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }

}
