/*
 * Represents an Effect operation that carries the constructor's six values: model references e, p,
 * src and tgt, a StringValue name and a BoolValue visible. Each of the last five also has an old
 * counterpart. The Past attribute marks e, which is the reported subject. Current values come from
 * the constructor, old values come only from their setters, and accept dispatches to the visit
 * overload this file adds to the partial IVisitor.
 */
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation {

	public partial interface IVisitor {
        void visit(EdgeDelete operation);
    }
    public class EdgeDelete : Effect, IOperation {
        [Past]
        private IMetaObject e;
        private IMetaObject p;
        /// <summary>
        /// oldP, oldSrc and oldTgt are interface references that stay null until setOldP, setOldSrc
        /// and setOldTgt are called, because the constructor never touches them.
        /// </summary>
        private IMetaObject oldP;
        private StringValue name;
        /// <summary>
        /// oldName and oldVisible likewise stay at their default values until their setters run, so
        /// reading them earlier returns nothing the constructor supplied.
        /// </summary>
        private StringValue oldName;
        private IMetaObject src;
        private IMetaObject oldSrc;
        private IMetaObject tgt;
        private IMetaObject oldTgt;
        private BoolValue visible;
        private BoolValue oldVisible;
        public EdgeDelete([Past] IMetaObject e, IMetaObject p, StringValue name, IMetaObject src, IMetaObject tgt, BoolValue visible) {
            this.languageType = typeof(Language);
            this.e = e;
            this.p = p;
            this.name = name;
            this.src = src;
            this.tgt = tgt;
            this.visible = visible;
        }
        /// <summary>
        /// Returns e, which is the only field without an old counterpart.
        /// </summary>
        public override IMetaObject getSubject() {
            return e;
        }
        public IMetaObject getE() {
            return e;
        }
        public IMetaObject getP() {
            return p;
        }
        public IMetaObject getOldP() {
            return oldP;
        }
        public StringValue getName() {
            return name;
        }
        public StringValue getOldName() {
            return oldName;
        }
        public IMetaObject getSrc() {
            return src;
        }
        public IMetaObject getOldSrc() {
            return oldSrc;
        }
        public IMetaObject getTgt() {
            return tgt;
        }
        public IMetaObject getOldTgt() {
            return oldTgt;
        }
        public BoolValue getVisible() {
            return visible;
        }
        public BoolValue getOldVisible() {
            return oldVisible;
        }
        public void setE(IMetaObject e) {
            this.e = e;
        }
        public void setP(IMetaObject p) {
            this.p = p;
        }
        public void setOldP(IMetaObject oldP) {
            this.oldP = oldP;
        }
        public void setName(StringValue name) {
            this.name = name;
        }
        public void setOldName(StringValue oldName) {
            this.oldName = oldName;
        }
        public void setSrc(IMetaObject src) {
            this.src = src;
        }
        public void setOldSrc(IMetaObject oldSrc) {
            this.oldSrc = oldSrc;
        }
        public void setTgt(IMetaObject tgt) {
            this.tgt = tgt;
        }
        public void setOldTgt(IMetaObject oldTgt) {
            this.oldTgt = oldTgt;
        }
        public void setVisible(BoolValue visible) {
            this.visible = visible;
        }
        public void setOldVisible(BoolValue oldVisible) {
            this.oldVisible = oldVisible;
        }
        /// <summary>
        /// Overload resolution on this selects visit(EdgeDelete).
        /// </summary>
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }

}
