/*
 * Represents an Effect operation that pairs a model reference e with an EnumValue t and an oldT
 * slot of the same type. e is the reported subject, and accept dispatches to the visit overload
 * this file adds to the partial IVisitor.
 */
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation {

	public partial interface IVisitor {
        void visit(EdgeSetEdgeType operation);
    }
    public class EdgeSetEdgeType : Effect, IOperation {
        private IMetaObject e;
        private EnumValue t;
        /// <summary>
        /// The constructor does not fill this, so it stays at its default until setOldT is called.
        /// </summary>
        private EnumValue oldT;
        public EdgeSetEdgeType(IMetaObject e, EnumValue t) {
            this.languageType = typeof(Language);
            this.e = e;
            this.t = t;
        }
        public override IMetaObject getSubject() {
            return e;
        }
        public IMetaObject getE() {
            return e;
        }
        public EnumValue getT() {
            return t;
        }
        public EnumValue getOldT() {
            return oldT;
        }
        public void setE(IMetaObject e) {
            this.e = e;
        }
        public void setT(EnumValue t) {
            this.t = t;
        }
        public void setOldT(EnumValue oldT) {
            this.oldT = oldT;
        }
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }

}
