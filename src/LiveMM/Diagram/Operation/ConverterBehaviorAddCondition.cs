/*
 * Carries two meta-object references, b and t, as a Trigger event whose languageType is set to
 * Language. getSubject answers with b, and both references can be read or replaced after
 * construction.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation {
    public class ConverterBehaviorAddCondition : Trigger, IOperation {
        private IMetaObject b;
        private IMetaObject t;
        public ConverterBehaviorAddCondition(IMetaObject b,
            IMetaObject t) {
            this.languageType = typeof(Language);
            this.b = b;
            this.t = t;
        }
        public override IMetaObject getSubject() { return this.b; }
        public IMetaObject getB() { return this.b; }
        public IMetaObject getT() { return this.t; }
        public void setB(IMetaObject b) { this.b = b; }
        public void setT(IMetaObject t) { this.t = t; }
        /// <summary>
        /// Double dispatch: calls the visitor's overload for this exact type, which in PreMigrator
        /// adds no pre-effects.
        /// </summary>
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }

}
