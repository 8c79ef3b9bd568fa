/*
 * Represents an Effect operation that holds model references b and d plus a third slot, oldD, and
 * reports b as its subject. Setters can replace any of the three, and accept dispatches to the
 * visit overload added by this file's partial IVisitor declaration.
 */
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation {

	public partial interface IVisitor {
        void visit(ConverterBehaviorStoreDrain operation);
    }
    public class ConverterBehaviorStoreDrain : Effect, IOperation {
        private IMetaObject b;
        private IMetaObject d;
        /// <summary>
        /// The constructor leaves this unset, so getOldD returns null until setOldD is called.
        /// </summary>
        private IMetaObject oldD;
        public ConverterBehaviorStoreDrain(IMetaObject b, IMetaObject d) {
            this.languageType = typeof(Language);
            this.b = b;
            this.d = d;
        }
        public override IMetaObject getSubject() {
            return b;
        }
        public IMetaObject getB() {
            return b;
        }
        public IMetaObject getD() {
            return d;
        }
        public IMetaObject getOldD() {
            return oldD;
        }
        public void setB(IMetaObject b) {
            this.b = b;
        }
        public void setD(IMetaObject d) {
            this.d = d;
        }
        public void setOldD(IMetaObject oldD) {
            this.oldD = oldD;
        }
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }

}
