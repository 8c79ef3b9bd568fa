/*
 * Effect event holding meta-object references b and n, with languageType set to Language. b
 * carries the Future attribute on both the field and the constructor parameter, and getSubject
 * returns it.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation {
    public class ConverterBehaviorCreate : Effect, IOperation {
        [Future] private IMetaObject b;
        private IMetaObject n;
        public ConverterBehaviorCreate([Future] IMetaObject b,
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
        /// PreMigrator's overload for this type has an empty body, so dispatching this event there
        /// queues nothing.
        /// </summary>
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }

}
