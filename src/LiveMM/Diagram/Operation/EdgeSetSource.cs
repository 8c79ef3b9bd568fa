/*
 * Represents an Effect operation that holds model references e and src plus an oldSrc slot, and
 * reports e as its subject. Setters can replace all three, and accept dispatches to the visit
 * overload added by this file's partial IVisitor declaration.
 */
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation {

	public partial interface IVisitor {
        void visit(EdgeSetSource operation);
    }
    public class EdgeSetSource : Effect, IOperation {
        private IMetaObject e;
        private IMetaObject src;
        /// <summary>
        /// The constructor leaves this unset, so getOldSrc returns null until setOldSrc stores a
        /// value.
        /// </summary>
        private IMetaObject oldSrc;
        public EdgeSetSource(IMetaObject e, IMetaObject src) {
            this.languageType = typeof(Language);
            this.e = e;
            this.src = src;
        }
        public override IMetaObject getSubject() {
            return e;
        }
        public IMetaObject getE() {
            return e;
        }
        public IMetaObject getSrc() {
            return src;
        }
        public IMetaObject getOldSrc() {
            return oldSrc;
        }
        public void setE(IMetaObject e) {
            this.e = e;
        }
        public void setSrc(IMetaObject src) {
            this.src = src;
        }
        public void setOldSrc(IMetaObject oldSrc) {
            this.oldSrc = oldSrc;
        }
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }

}
