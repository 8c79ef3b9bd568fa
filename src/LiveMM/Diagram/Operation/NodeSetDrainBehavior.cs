/*
 * Holds an Effect that links n to the object behavior, with room for oldBehavior. The constructor
 * assigns n and behavior. The setters overwrite any field without checks, and accept routes the
 * object to an IVisitor.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation
{
    public class NodeSetDrainBehavior : Effect, IOperation {

        private IMetaObject n;
		        private IMetaObject behavior;
		        /// <summary>
		        /// Starts as null, because IMetaObject is an interface type and the constructor
		        /// never assigns it. Only setOldBehavior gives it a value.
		        /// </summary>
		        private IMetaObject oldBehavior;

        public NodeSetDrainBehavior(IMetaObject n,
				                    IMetaObject behavior) {
            languageType = typeof(Language);
            this.n = n;
            this.behavior = behavior;
        }

        public override IMetaObject getSubject() { return n; }
        public IMetaObject getN() { return n; }
        public IMetaObject getBehavior() { return behavior; }
        public IMetaObject getOldBehavior() { return oldBehavior; }

        public void setN(IMetaObject n) { this.n = n; }
        public void setBehavior(IMetaObject behavior) { this.behavior = behavior; }
        public void setOldBehavior(IMetaObject oldBehavior) { this.oldBehavior = oldBehavior; }

        public void accept(IVisitor visitor) { visitor.visit(this); }

    }
}
