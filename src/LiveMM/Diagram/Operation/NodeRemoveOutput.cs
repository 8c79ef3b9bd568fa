/*
 * Bundles n and e as the arguments of a Trigger operation and reports n as its subject. Both
 * values arrive through the constructor, and their setters can swap them later. accept forwards
 * the object to an IVisitor.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation
{
    public class NodeRemoveOutput : Trigger, IOperation {

        private IMetaObject n;
		        private IMetaObject e;

        public NodeRemoveOutput(IMetaObject n,
				                IMetaObject e) {
            languageType = typeof(Language);
            this.n = n;
            this.e = e;
        }

        public override IMetaObject getSubject() { return n; }
        public IMetaObject getN() { return n; }
        public IMetaObject getE() { return e; }

        public void setN(IMetaObject n) { this.n = n; }
        public void setE(IMetaObject e) { this.e = e; }

        /// <summary>
        /// Overload choice comes from the static type of this, which here is this class and not
        /// IOperation.
        /// </summary>
        public void accept(IVisitor visitor) { visitor.visit(this); }

    }
}
