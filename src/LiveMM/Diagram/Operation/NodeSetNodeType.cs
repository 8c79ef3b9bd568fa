/*
 * Holds an Effect that gives n the enum value t, with an oldT slot for the earlier value. The
 * constructor sets n and t only. oldT stays at its default until setOldT stores a value, and
 * accept passes the object to an IVisitor.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation
{
    public class NodeSetNodeType : Effect, IOperation {

        private IMetaObject n;
		        private EnumValue t;
		        private EnumValue oldT;

        public NodeSetNodeType(IMetaObject n,
				               EnumValue t) {
            languageType = typeof(Language);
            this.n = n;
            this.t = t;
        }

        public override IMetaObject getSubject() { return n; }
        public IMetaObject getN() { return n; }
        public EnumValue getT() { return t; }
        public EnumValue getOldT() { return oldT; }

        public void setN(IMetaObject n) { this.n = n; }
        public void setT(EnumValue t) { this.t = t; }
        public void setOldT(EnumValue oldT) { this.oldT = oldT; }

        public void accept(IVisitor visitor) { visitor.visit(this); }

    }
}
