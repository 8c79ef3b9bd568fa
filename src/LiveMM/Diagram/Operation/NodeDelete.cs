/*
 * Records one Effect operation on subject n with new values p, t, name and visible, and keeps an
 * old slot for each of those four. The constructor fills only n and the new values. Each old slot
 * stays at its default until its setter runs, so a getOld call made first returns that default and
 * not a prior state.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation
{
    public class NodeDelete : Effect, IOperation {

        /// <summary>
        /// [Past] marks both this field and the constructor parameter. It takes effect only through
        /// code that reads it by reflection, and this class does not.
        /// </summary>
        [Past] private IMetaObject n;
		        private IMetaObject p;
		        /// <summary>
		        /// Each old field pairs with the new field declared just above it. For example, a
		        /// value stored through setOldT after construction comes back unchanged from
		        /// getOldT, while getT still returns the t passed to the constructor.
		        /// </summary>
		        private IMetaObject oldP;
		        private EnumValue t;
		        private EnumValue oldT;
		        private StringValue name;
		        private StringValue oldName;
		        private BoolValue visible;
		        private BoolValue oldVisible;

        public NodeDelete([Past] IMetaObject n,
				          IMetaObject p,
				          EnumValue t,
				          StringValue name,
				          BoolValue visible) {
            languageType = typeof(Language);
            this.n = n;
            this.p = p;
            this.t = t;
            this.name = name;
            this.visible = visible;
        }

        public override IMetaObject getSubject() { return n; }
        public IMetaObject getN() { return n; }
        public IMetaObject getP() { return p; }
        public IMetaObject getOldP() { return oldP; }
        public EnumValue getT() { return t; }
        public EnumValue getOldT() { return oldT; }
        public StringValue getName() { return name; }
        public StringValue getOldName() { return oldName; }
        public BoolValue getVisible() { return visible; }
        public BoolValue getOldVisible() { return oldVisible; }

        public void setN(IMetaObject n) { this.n = n; }
        public void setP(IMetaObject p) { this.p = p; }
        /// <summary>
        /// Like every setter here, this stores its argument as given, null included, and overwrites
        /// any earlier value.
        /// </summary>
        public void setOldP(IMetaObject oldP) { this.oldP = oldP; }
        public void setT(EnumValue t) { this.t = t; }
        public void setOldT(EnumValue oldT) { this.oldT = oldT; }
        public void setName(StringValue name) { this.name = name; }
        public void setOldName(StringValue oldName) { this.oldName = oldName; }
        public void setVisible(BoolValue visible) { this.visible = visible; }
        public void setOldVisible(BoolValue oldVisible) { this.oldVisible = oldVisible; }

        public void accept(IVisitor visitor) { visitor.visit(this); }

    }
}
