using Delta.Model.BaseType;
using Delta.Model.DesignSpace;


namespace Delta.LiveMM.Diagram.Operation
{
    /// <summary>
    /// Remove a boolean condition name from a source behavior
    /// </summary>
    public class SourceBehaviorRemoveCondition : Trigger, IOperation
    {
        /// <summary>
        /// The subject metaobject
        /// </summary>
        IMetaObject b;
        /// <summary>
        /// The name value of the condition to remove
        /// </summary>
        IMetaObject c;
        /// <summary>
        /// Initializes a new instance of the <see cref="SourceBehaviorRemoveCondition"/> class.
        public SourceBehaviorRemoveCondition(IMetaObject b, IMetaObject c) {
            // Nothing here checks that c is present on b before it is removed.
            this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
            this.b = b;
            this.c = c;
        }
        /// <summary>
        /// Returns the subject meta object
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
        /// Returns the name value of the condition to remove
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
        /// Sets the name value of the condition to remove
        /// </summary>
        /// <param name="c">The name value of the condition to remove</param>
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
