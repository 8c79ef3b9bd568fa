/*
 * Trigger event carrying meta-object references b and n, tagged with the Language type. getSubject
 * returns b, and both references may be replaced through their setters.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation {
    public class ConverterBehaviorInitEdges : Trigger, IOperation {
        private IMetaObject b;
        private IMetaObject n;
        public ConverterBehaviorInitEdges(IMetaObject b,
            IMetaObject n) {
            this.languageType = typeof(Language);
            this.b = b;
            this.n = n;
        }
        public override IMetaObject getSubject() { return this.b; }
        public IMetaObject getB() { return this.b; }
        public IMetaObject getN() { return this.n; }
        public void setB(IMetaObject b) { this.b = b; }
        public void setN(IMetaObject n) { this.n = n; }
        /// <summary>
        /// Picks the visitor overload for this type; PreMigrator's overload for it is empty.
        /// </summary>
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }

}
