/*
 * Holds an Effect that assigns the enum value when to n, and keeps an oldWhen slot. The
 * constructor sets n and when. oldWhen keeps its default until setOldWhen is called, and accept
 * hands the object to an IVisitor.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation
{
    public class NodeSetWhen : Effect, IOperation {

        private IMetaObject n;
		        private EnumValue when;
		        private EnumValue oldWhen;

        public NodeSetWhen(IMetaObject n,
				           EnumValue when) {
            languageType = typeof(Language);
            this.n = n;
            this.when = when;
        }

        public override IMetaObject getSubject() { return n; }
        public IMetaObject getN() { return n; }
        public EnumValue getWhen() { return when; }
        public EnumValue getOldWhen() { return oldWhen; }

        public void setN(IMetaObject n) { this.n = n; }
        public void setWhen(EnumValue when) { this.when = when; }
        public void setOldWhen(EnumValue oldWhen) { this.oldWhen = oldWhen; }

        /// <summary>
        /// The visit overload is chosen for this exact class at compile time.
        /// </summary>
        public void accept(IVisitor visitor) { visitor.visit(this); }

    }
}
