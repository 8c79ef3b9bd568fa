/*
 * Effect event holding b, which carries the Past attribute, and n from the constructor. It also
 * holds oldN, which only setOldN assigns and which stays null until then. getSubject returns b,
 * and languageType is set to Language.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation {
    public class ConverterBehaviorDelete : Effect, IOperation {
        [Past] private IMetaObject b;
        private IMetaObject n;
        private IMetaObject oldN;
        public ConverterBehaviorDelete([Past] IMetaObject b,
            IMetaObject n) {
            this.languageType = typeof(Language);
            this.b = b;
            this.n = n;
        }
        public override IMetaObject getSubject() { return this.b; }
        public IMetaObject getB() { return this.b; }
        public IMetaObject getN() { return this.n; }
        public IMetaObject getOldN() { return this.oldN; }
        public void setB(IMetaObject b) { this.b = b; }
        public void setN(IMetaObject n) { this.n = n; }
        public void setOldN(IMetaObject oldN) { this.oldN = oldN; }
        /// <summary>
        /// In PreMigrator this dispatch reaches visit(ConverterBehaviorDelete). That overload
        /// queues ElementDelete pre-effects for the t, s and d members of the behavior that b
        /// resolves to.
        /// </summary>
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }

}
