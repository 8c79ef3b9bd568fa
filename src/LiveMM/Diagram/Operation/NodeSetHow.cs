/*
 * Captures an Effect that assigns the enum value how to n, and leaves an oldHow slot for the
 * earlier value. The constructor fills n and how only. oldHow stays at its default until setOldHow
 * runs, and getSubject reports n.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation
{
    public class NodeSetHow : Effect, IOperation {

        private IMetaObject n;
		        private EnumValue how;
		        private EnumValue oldHow;

        public NodeSetHow(IMetaObject n,
				          EnumValue how) {
            languageType = typeof(Language);
            this.n = n;
            this.how = how;
        }

        public override IMetaObject getSubject() { return n; }
        public IMetaObject getN() { return n; }
        public EnumValue getHow() { return how; }
        public EnumValue getOldHow() { return oldHow; }

        public void setN(IMetaObject n) { this.n = n; }
        public void setHow(EnumValue how) { this.how = how; }
        public void setOldHow(EnumValue oldHow) { this.oldHow = oldHow; }

        /// <summary>
        /// The call binds to the visit overload for this class's own type.
        /// </summary>
        public void accept(IVisitor visitor) { visitor.visit(this); }

    }
}
