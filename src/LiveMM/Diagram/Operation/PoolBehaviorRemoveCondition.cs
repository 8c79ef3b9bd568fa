/*
 * Carries b and t as the arguments of a Trigger operation, and getSubject reports b. The
 * constructor stores both, and the setters overwrite them without checks. accept routes the object
 * to an IVisitor.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation
{
    public class PoolBehaviorRemoveCondition : Trigger, IOperation {

        private IMetaObject b;
		        private IMetaObject t;

        public PoolBehaviorRemoveCondition(IMetaObject b,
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
        /// Dispatch uses this class's own type, so the visitor receives it as this class.
        /// </summary>
        public void accept(IVisitor visitor) { visitor.visit(this); }

    }
}
