/*
 * Represents an Effect operation that holds model references e and tgt plus an oldTgt slot, and
 * reports e as its subject. Setters can replace all three, and accept dispatches to the visit
 * overload added by this file's partial IVisitor declaration.
 */
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation {

	public partial interface IVisitor {
        void visit(EdgeSetTarget operation);
    }
    public class EdgeSetTarget : Effect, IOperation {
        private IMetaObject e;
        private IMetaObject tgt;
        /// <summary>
        /// The constructor leaves this unset, so getOldTgt returns null until setOldTgt stores a
        /// value.
        /// </summary>
        private IMetaObject oldTgt;
        public EdgeSetTarget(IMetaObject e, IMetaObject tgt) {
            this.languageType = typeof(Language);
            this.e = e;
            this.tgt = tgt;
        }
        public override IMetaObject getSubject() {
            return e;
        }
        public IMetaObject getE() {
            return e;
        }
        public IMetaObject getTgt() {
            return tgt;
        }
        public IMetaObject getOldTgt() {
            return oldTgt;
        }
        public void setE(IMetaObject e) {
            this.e = e;
        }
        public void setTgt(IMetaObject tgt) {
            this.tgt = tgt;
        }
        public void setOldTgt(IMetaObject oldTgt) {
            this.oldTgt = oldTgt;
        }
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }

}
