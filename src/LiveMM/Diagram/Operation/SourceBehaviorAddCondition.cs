using Delta.Model.BaseType;
using Delta.Model.DesignSpace;


namespace Delta.LiveMM.Diagram.Operation
{
    /// <summary>
    /// Add a boolean condition name to source behavior
    /// </summary>
    public class SourceBehaviorAddCondition : Trigger, IOperation
    {
        /// <summary>
        /// The subject metaobject
        /// </summary>
        IMetaObject b;
        /// <summary>
        /// The name value of the boolean condition to add
        /// </summary>
        IMetaObject c;
        /// <summary>
        /// Initializes a new instance of the <see cref="SourceBehaviorAddCondition"/> class.
        public SourceBehaviorAddCondition(IMetaObject b, IMetaObject c) {
            // The condition is held as a meta object, not a string. Duplicates are not checked
            // here.
            this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
            this.b = b;
            this.c = c;
        }
        /// <summary>
        /// Returns the subject metaobject
        /// </summary>
        public override IMetaObject getSubject() {
            return b;
        }
        /// <summary>
        /// Returns the subject metaobject
        /// </summary>
        public IMetaObject getB() {
            return b;
        }
        /// <summary>
        /// Returns the name value of the boolean condition to add
        /// </summary>
        public IMetaObject getC() {
            return c;
        }
        /// <summary>
        /// Sets the subject metaobject
        /// </summary>
        /// <param name="b">The subject metaobject</param>
        public void setB(IMetaObject b) {
            this.b = b;
        }
        /// <summary>
        /// Sets the name value of the boolean condition to add
        /// </summary>
        /// <param name="c">The name value of the boolean condition to add</param>
        public void setC(IMetaObject c) {
            this.c = c;
        }
        /// <summary>
        /// Call the visit method for the trigger
        /// </summary>
        /// <param name="visitor">The visitor</param>
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }
}
