/*
 * Represents an Effect operation that pairs a model reference e with a StringValue name and an
 * oldName slot, and reports e as its subject. Setters can replace all three, and accept dispatches
 * to the visit overload added by this file's partial IVisitor declaration.
 */
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation {

	public partial interface IVisitor {
        void visit(EdgeSetName operation);
    }
    public class EdgeSetName : Effect, IOperation {
        private IMetaObject e;
        private StringValue name;
        /// <summary>
        /// The constructor leaves this unset, so getOldName returns its default until setOldName is
        /// called.
        /// </summary>
        private StringValue oldName;
        public EdgeSetName(IMetaObject e, StringValue name) {
            this.languageType = typeof(Language);
            this.e = e;
            this.name = name;
        }
        public override IMetaObject getSubject() {
            return e;
        }
        public IMetaObject getE() {
            return e;
        }
        public StringValue getName() {
            return name;
        }
        public StringValue getOldName() {
            return oldName;
        }
        public void setE(IMetaObject e) {
            this.e = e;
        }
        public void setName(StringValue name) {
            this.name = name;
        }
        public void setOldName(StringValue oldName) {
            this.oldName = oldName;
        }
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }

}
