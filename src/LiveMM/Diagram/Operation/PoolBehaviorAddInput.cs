/*
 * Pairs b and f as the arguments of a Trigger operation, with getSubject returning b. The
 * constructor stores both. The setters overwrite them without any check, and accept routes the
 * object to an IVisitor.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation
{
    public class PoolBehaviorAddInput : Trigger, IOperation {

        private IMetaObject b;
		        private IMetaObject f;

        public PoolBehaviorAddInput(IMetaObject b,
				                    IMetaObject f) {
            languageType = typeof(Language);
            this.b = b;
            this.f = f;
        }

        public override IMetaObject getSubject() { return b; }
        public IMetaObject getB() { return b; }
        public IMetaObject getF() { return f; }

        public void setB(IMetaObject b) { this.b = b; }
        public void setF(IMetaObject f) { this.f = f; }

        /// <summary>
        /// visit resolves from this class's own type, so each class repeats this body.
        /// </summary>
        public void accept(IVisitor visitor) { visitor.visit(this); }

    }
}
