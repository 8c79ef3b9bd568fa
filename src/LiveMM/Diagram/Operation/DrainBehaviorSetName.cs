/*
 * Represents a Trigger operation that pairs a model reference b with a StringValue name and
 * reports b as its subject. Both values can be replaced through setters after construction, and
 * accept hands the instance to the IVisitor overload that this file's partial interface adds.
 */
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation {

	public partial interface IVisitor {
        void visit(DrainBehaviorSetName operation);
    }
    public class DrainBehaviorSetName : Trigger, IOperation {
        private IMetaObject b;
        private StringValue name;
        public DrainBehaviorSetName(IMetaObject b, StringValue name) {
            this.languageType = typeof(Language);
            this.b = b;
            this.name = name;
        }
        /// <summary>
        /// Returns b, so a caller asking for the subject gets whatever was last passed to the
        /// constructor or to setB.
        /// </summary>
        public override IMetaObject getSubject() {
            return b;
        }
        public IMetaObject getB() {
            return b;
        }
        public StringValue getName() {
            return name;
        }
        public void setB(IMetaObject b) {
            this.b = b;
        }
        public void setName(StringValue name) {
            this.name = name;
        }
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }

}
