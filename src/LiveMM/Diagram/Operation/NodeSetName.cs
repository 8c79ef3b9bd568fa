/*
 * Carries a Trigger operation that pairs n with the string value name, and reports n as its
 * subject. Unlike the Effect classes in this set that change a single value, it keeps no slot for
 * a previous name.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation
{
    public class NodeSetName : Trigger, IOperation {

        private IMetaObject n;
		        private StringValue name;

        public NodeSetName(IMetaObject n,
				           StringValue name) {
            languageType = typeof(Language);
            this.n = n;
            this.name = name;
        }

        public override IMetaObject getSubject() { return n; }
        public IMetaObject getN() { return n; }
        public StringValue getName() { return name; }

        public void setN(IMetaObject n) { this.n = n; }
        public void setName(StringValue name) { this.name = name; }

        /// <summary>
        /// Overload resolution binds visit to this class's own type.
        /// </summary>
        public void accept(IVisitor visitor) { visitor.visit(this); }

    }
}
