/*
 * Represents an Effect operation that carries six values given to its constructor: model
 * references e, p, src and tgt, a StringValue name and a BoolValue visible. The Future attribute
 * marks e, which is the reported subject. Every value has a getter and a setter, and accept
 * dispatches to the visit overload this file adds to the partial IVisitor.
 */
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation {

	public partial interface IVisitor {
        void visit(EdgeCreate operation);
    }
    public class EdgeCreate : Effect, IOperation {
        [Future]
        private IMetaObject e;
        private IMetaObject p;
        private StringValue name;
        private IMetaObject src;
        private IMetaObject tgt;
        private BoolValue visible;
        /// <summary>
        /// Arguments are stored as given with no checks, so passing null for src or tgt makes
        /// getSrc or getTgt return null.
        /// </summary>
        public EdgeCreate([Future] IMetaObject e, IMetaObject p, StringValue name, IMetaObject src, IMetaObject tgt, BoolValue visible) {
            this.languageType = typeof(Language);
            this.e = e;
            this.p = p;
            this.name = name;
            this.src = src;
            this.tgt = tgt;
            this.visible = visible;
        }
        /// <summary>
        /// Returns e rather than p, src or tgt, so the subject is always the first constructor
        /// argument or whatever setE last stored.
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
        public StringValue getName() {
            return name;
        }
        public IMetaObject getSrc() {
            return src;
        }
        public IMetaObject getTgt() {
            return tgt;
        }
        public BoolValue getVisible() {
            return visible;
        }
        public void setE(IMetaObject e) {
            this.e = e;
        }
        public void setP(IMetaObject p) {
            this.p = p;
        }
        public void setName(StringValue name) {
            this.name = name;
        }
        public void setSrc(IMetaObject src) {
            this.src = src;
        }
        public void setTgt(IMetaObject tgt) {
            this.tgt = tgt;
        }
        public void setVisible(BoolValue visible) {
            this.visible = visible;
        }
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }

}
