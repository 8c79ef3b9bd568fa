/*
 * Captures an Effect that gives n the enum value act, plus a separate oldAct slot. The constructor
 * sets only n and act. oldAct keeps its default until setOldAct is called, so a caller that needs
 * the earlier value must store it before relying on getOldAct.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation
{
    public class NodeSetAct : Effect, IOperation {

        private IMetaObject n;
		        private EnumValue act;
		        private EnumValue oldAct;

        public NodeSetAct(IMetaObject n,
				          EnumValue act) {
            languageType = typeof(Language);
            this.n = n;
            this.act = act;
        }

        public override IMetaObject getSubject() { return n; }
        public IMetaObject getN() { return n; }
        public EnumValue getAct() { return act; }
        public EnumValue getOldAct() { return oldAct; }

        public void setN(IMetaObject n) { this.n = n; }
        public void setAct(EnumValue act) { this.act = act; }
        public void setOldAct(EnumValue oldAct) { this.oldAct = oldAct; }

        /// <summary>
        /// Dispatch uses this class's static type, so the visitor receives it as this class.
        /// </summary>
        public void accept(IVisitor visitor) { visitor.visit(this); }

    }
}
