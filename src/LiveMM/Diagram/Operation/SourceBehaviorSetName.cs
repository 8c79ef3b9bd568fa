using Delta.Model.BaseType;
using Delta.Model.DesignSpace;


namespace Delta.LiveMM.Diagram.Operation
{
    /// <summary>
    /// Set a new name to the source behavior
    /// </summary>
    public class SourceBehaviorSetName : Trigger, IOperation
    {
        /// <summary>
        /// The subject metaobject
        /// </summary>
        IMetaObject b;
        /// <summary>
        /// The new name value of the source behavior
        /// </summary>
        StringValue name;
        /// <summary>
        /// Initializes a new instance of the <see cref="SourceBehaviorSetName"/> class.
        public SourceBehaviorSetName(IMetaObject b, StringValue name) {
            // No previous name is kept, unlike the operations that record an old value. This one
            // derives from Trigger.
            this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
            this.b = b;
            this.name = name;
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
        /// Returns the new name value of the source behavior
        /// </summary>
        public StringValue getName() {
            return name;
        }
        /// <summary>
        /// Sets the subject metaobject
        /// </summary>
        /// <param name="b">The subject metaobject</param>
        public void setB(IMetaObject b) {
            this.b = b;
        }
        /// <summary>
        /// Sets the new name value of the source behavior
        /// </summary>
        /// <param name="name">The new name value of the source behavior</param>
        public void setName(StringValue name) {
            this.name = name;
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
