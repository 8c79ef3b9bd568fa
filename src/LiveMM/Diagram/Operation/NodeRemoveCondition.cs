/*
 * Holds the two objects n and c of a Trigger operation, reports n as its subject, and passes
 * itself to an IVisitor through accept. Both fields are set by the constructor and can be replaced
 * later through setters that store null without complaint.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation
{
    public class NodeRemoveCondition : Trigger, IOperation {

        private IMetaObject n;
		        private IMetaObject c;

        public NodeRemoveCondition(IMetaObject n,
				                   IMetaObject c) {
            languageType = typeof(Language);
            this.n = n;
            this.c = c;
        }

        public override IMetaObject getSubject() { return n; }
        public IMetaObject getN() { return n; }
        public IMetaObject getC() { return c; }

        public void setN(IMetaObject n) { this.n = n; }
        public void setC(IMetaObject c) { this.c = c; }

        /// <summary>
        /// Because overloads bind from the static type of this, the visitor is reached through the
        /// visit overload that matches this class.
        /// </summary>
        public void accept(IVisitor visitor) { visitor.visit(this); }

    }
}
