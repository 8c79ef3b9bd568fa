/*
 * Represents an Effect operation that holds model references b and s plus a third slot, oldS, and
 * reports b as its subject. Setters can replace any of the three, and accept dispatches to the
 * visit overload added by this file's partial IVisitor declaration.
 */
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation {

	public partial interface IVisitor {
        void visit(ConverterBehaviorStoreSource operation);
    }
    public class ConverterBehaviorStoreSource : Effect, IOperation {
        private IMetaObject b;
        private IMetaObject s;
        /// <summary>
        /// The constructor never assigns this, so getOldS returns null until setOldS stores a
        /// value.
        /// </summary>
        private IMetaObject oldS;
        public ConverterBehaviorStoreSource(IMetaObject b, IMetaObject s) {
            this.languageType = typeof(Language);
            this.b = b;
            this.s = s;
        }
        public override IMetaObject getSubject() {
            return b;
        }
        public IMetaObject getB() {
            return b;
        }
        public IMetaObject getS() {
            return s;
        }
        public IMetaObject getOldS() {
            return oldS;
        }
        public void setB(IMetaObject b) {
            this.b = b;
        }
        public void setS(IMetaObject s) {
            this.s = s;
        }
        public void setOldS(IMetaObject oldS) {
            this.oldS = oldS;
        }
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }

}
