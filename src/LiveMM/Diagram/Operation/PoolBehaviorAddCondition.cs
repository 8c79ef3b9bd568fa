/*
 * Carries the objects b and t of a Trigger operation. Here b, not a node, is the subject that
 * getSubject reports. Both fields are set by the constructor and can be replaced through setters
 * that store null as given.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation
{
    public class PoolBehaviorAddCondition : Trigger, IOperation {

        private IMetaObject b;
		        private IMetaObject t;

        public PoolBehaviorAddCondition(IMetaObject b,
				                        IMetaObject t) {
            languageType = typeof(Language);
            this.b = b;
            this.t = t;
        }

        public override IMetaObject getSubject() { return b; }
        public IMetaObject getB() { return b; }
        public IMetaObject getT() { return t; }

        public void setB(IMetaObject b) { this.b = b; }
        public void setT(IMetaObject t) { this.t = t; }

        /// <summary>
        /// Dispatch binds to the visit overload for this class's static type.
        /// </summary>
        public void accept(IVisitor visitor) { visitor.visit(this); }

    }
}
