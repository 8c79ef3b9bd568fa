/*
 * Keeps meta-object references b and f in a Trigger event tagged with the Language type. b is
 * reported by getSubject, and both references stay replaceable through their setters.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation {
    public class ConverterBehaviorRemoveInput : Trigger, IOperation {
        private IMetaObject b;
        private IMetaObject f;
        public ConverterBehaviorRemoveInput(IMetaObject b,
            IMetaObject f) {
            this.languageType = typeof(Language);
            this.b = b;
            this.f = f;
        }
        public override IMetaObject getSubject() { return this.b; }
        public IMetaObject getB() { return this.b; }
        public IMetaObject getF() { return this.f; }
        public void setB(IMetaObject b) { this.b = b; }
        public void setF(IMetaObject f) { this.f = f; }
        /// <summary>
        /// Sends control to the visitor overload for this type, which in PreMigrator does nothing.
        /// </summary>
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }

}
