/*
 * Holds an Effect whose subject is b and which also refers to n. Both fields are set by the
 * constructor, and no old slot is kept. accept passes the object to an IVisitor.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation
{
    public class PoolBehaviorCreate : Effect, IOperation {

        /// <summary>
        /// [Future] sits on both this field and the constructor parameter, and it acts only through
        /// code that reads it by reflection.
        /// </summary>
        [Future] private IMetaObject b;
		        private IMetaObject n;

        public PoolBehaviorCreate([Future] IMetaObject b,
				                  IMetaObject n) {
            languageType = typeof(Language);
            this.b = b;
            this.n = n;
        }

        public override IMetaObject getSubject() { return b; }
        public IMetaObject getB() { return b; }
        public IMetaObject getN() { return n; }

        public void setB(IMetaObject b) { this.b = b; }
        public void setN(IMetaObject n) { this.n = n; }

        public void accept(IVisitor visitor) { visitor.visit(this); }

    }
}
