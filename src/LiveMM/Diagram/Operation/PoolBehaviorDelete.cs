/*
 * Records an Effect whose subject is b, together with n and an oldN slot. The constructor fills b
 * and n. oldN is null, because IMetaObject is an interface type, and stays null until setOldN
 * stores a value.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation
{
    public class PoolBehaviorDelete : Effect, IOperation {

        /// <summary>
        /// [Past] marks this field and the constructor parameter alike. This class never reads it,
        /// so only reflection-based code can act on it.
        /// </summary>
        [Past] private IMetaObject b;
		        private IMetaObject n;
		        private IMetaObject oldN;

        public PoolBehaviorDelete([Past] IMetaObject b,
				                  IMetaObject n) {
            languageType = typeof(Language);
            this.b = b;
            this.n = n;
        }

        public override IMetaObject getSubject() { return b; }
        public IMetaObject getB() { return b; }
        public IMetaObject getN() { return n; }
        public IMetaObject getOldN() { return oldN; }

        public void setB(IMetaObject b) { this.b = b; }
        public void setN(IMetaObject n) { this.n = n; }
        public void setOldN(IMetaObject oldN) { this.oldN = oldN; }

        public void accept(IVisitor visitor) { visitor.visit(this); }

    }
}
