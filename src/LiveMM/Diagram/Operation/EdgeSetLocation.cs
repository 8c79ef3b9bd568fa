/*
 * Represents an Effect operation that pairs a model reference e with two IntValue fields, x and y,
 * each with its own old slot. e is the reported subject, and accept dispatches to the visit
 * overload this file adds to the partial IVisitor.
 */
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation {

	public partial interface IVisitor {
        void visit(EdgeSetLocation operation);
    }
    public class EdgeSetLocation : Effect, IOperation {
        private IMetaObject e;
        private IntValue x;
        /// <summary>
        /// The constructor never sets oldX or oldY. Each stays at its default until setOldX or
        /// setOldY is called, and the two setters are independent, so one can be filled without the
        /// other.
        /// </summary>
        private IntValue oldX;
        private IntValue y;
        private IntValue oldY;
        public EdgeSetLocation(IMetaObject e, IntValue x, IntValue y) {
            this.languageType = typeof(Language);
            this.e = e;
            this.x = x;
            this.y = y;
        }
        public override IMetaObject getSubject() {
            return e;
        }
        public IMetaObject getE() {
            return e;
        }
        public IntValue getX() {
            return x;
        }
        public IntValue getOldX() {
            return oldX;
        }
        public IntValue getY() {
            return y;
        }
        public IntValue getOldY() {
            return oldY;
        }
        public void setE(IMetaObject e) {
            this.e = e;
        }
        public void setX(IntValue x) {
            this.x = x;
        }
        public void setOldX(IntValue oldX) {
            this.oldX = oldX;
        }
        public void setY(IntValue y) {
            this.y = y;
        }
        public void setOldY(IntValue oldY) {
            this.oldY = oldY;
        }
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }

}
