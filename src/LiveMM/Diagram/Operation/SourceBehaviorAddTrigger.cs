using Delta.Model.BaseType;
using Delta.Model.DesignSpace;


namespace Delta.LiveMM.Diagram.Operation
{
    /// <summary>
    /// Add a trigger name to a source behavior
    /// </summary>
    public class SourceBehaviorAddTrigger : Trigger, IOperation
    {
        /// <summary>
        /// The subject metaobject
        /// </summary>
        IMetaObject b;
        /// <summary>
        /// The name value of the trigger port to add
        /// </summary>
        IMetaObject t;
        /// <summary>
        /// Initializes a new instance of the <see cref="SourceBehaviorAddTrigger"/> class.
        public SourceBehaviorAddTrigger(IMetaObject b, IMetaObject t) {
            // The trigger name is held as a meta object, not a string. Duplicates are not checked
            // here.
            this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
            this.b = b;
            this.t = t;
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
        /// Returns the name value of the trigger to add
        /// </summary>
        public IMetaObject getT() {
            return t;
        }
        /// <summary>
        /// Sets the subject metaobject
        /// </summary>
        /// <param name="b">The subject metaobject</param>
        public void setB(IMetaObject b) {
            this.b = b;
        }
        /// <summary>
        /// Sets the name value of the trigger to add
        /// </summary>
        /// <param name="t">The name value of the trigger to add</param>
        public void setT(IMetaObject t) {
            this.t = t;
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
