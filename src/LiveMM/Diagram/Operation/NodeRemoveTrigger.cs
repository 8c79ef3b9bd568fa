/*
 * Keeps n and t as the two arguments of a Trigger operation, with getSubject returning n. The
 * constructor assigns both fields. The setters replace them as given, null included, and accept
 * passes the object to an IVisitor.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation
{
    public class NodeRemoveTrigger : Trigger, IOperation {

        private IMetaObject n;
		        private IMetaObject t;

        public NodeRemoveTrigger(IMetaObject n,
				                 IMetaObject t) {
            languageType = typeof(Language);
            this.n = n;
            this.t = t;
        }

        public override IMetaObject getSubject() { return n; }
        public IMetaObject getN() { return n; }
        public IMetaObject getT() { return t; }

        public void setN(IMetaObject n) { this.n = n; }
        public void setT(IMetaObject t) { this.t = t; }

        /// <summary>
        /// The visit overload is selected for this exact class, because this has this class's
        /// static type at the call.
        /// </summary>
        public void accept(IVisitor visitor) { visitor.visit(this); }

    }
}
