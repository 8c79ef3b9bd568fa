/*
 * Carries the arguments of one Effect operation whose subject is n, together with p, t, name and
 * visible. The constructor fills every field and sets the inherited languageType to Language.
 * After that, any field can be read or replaced through its getter or setter, and no setter checks
 * its argument. accept hands the whole object to an IVisitor.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation
{
    public class NodeCreate : Effect, IOperation {

        /// <summary>
        /// [Future] marks both this field and the matching constructor parameter. Attributes act
        /// only through code that reads them by reflection, and nothing in this class does.
        /// </summary>
        [Future] private IMetaObject n;
		        private IMetaObject p;
		        private EnumValue t;
		        private StringValue name;
		        private BoolValue visible;

        public NodeCreate([Future] IMetaObject n,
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
        public EnumValue getT() { return t; }
        public StringValue getName() { return name; }
        public BoolValue getVisible() { return visible; }

        public void setN(IMetaObject n) { this.n = n; }
        public void setP(IMetaObject p) { this.p = p; }
        public void setT(EnumValue t) { this.t = t; }
        public void setName(StringValue name) { this.name = name; }
        public void setVisible(BoolValue visible) { this.visible = visible; }

        /// <summary>
        /// Overloads bind at compile time from the static type of this, so visit is picked for this
        /// class's own type rather than for IOperation.
        /// </summary>
        public void accept(IVisitor visitor) { visitor.visit(this); }

    }
}
