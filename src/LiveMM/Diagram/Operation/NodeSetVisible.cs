/*
 * Records an Effect that gives n the boolean value visible, with an oldVisible slot for the
 * earlier value. The constructor fills n and visible only. oldVisible stays at its default until
 * setOldVisible runs, so getOldVisible called first returns that default.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation
{
    public class NodeSetVisible : Effect, IOperation {

        private IMetaObject n;
		        private BoolValue visible;
		        private BoolValue oldVisible;

        public NodeSetVisible(IMetaObject n,
				              BoolValue visible) {
            languageType = typeof(Language);
            this.n = n;
            this.visible = visible;
        }

        public override IMetaObject getSubject() { return n; }
        public IMetaObject getN() { return n; }
        public BoolValue getVisible() { return visible; }
        public BoolValue getOldVisible() { return oldVisible; }

        public void setN(IMetaObject n) { this.n = n; }
        public void setVisible(BoolValue visible) { this.visible = visible; }
        public void setOldVisible(BoolValue oldVisible) { this.oldVisible = oldVisible; }

        /// <summary>
        /// Overloads bind from the static type of this, so the visitor sees this class.
        /// </summary>
        public void accept(IVisitor visitor) { visitor.visit(this); }

    }
}
