using Delta.Model.BaseType;
using Delta.Model.DesignSpace;


namespace Delta.LiveMM.Diagram.Operation
{
    /// <summary>
    /// Remove an output variable name from pool behavior
    /// </summary>
    public class PoolBehaviorRemoveOutput : Trigger, IOperation
    {
        /// <summary>
        /// The subject metaobject
        /// </summary>
        IMetaObject b;
        /// <summary>
        /// The name value of the output port to remove
        /// </summary>
        IMetaObject f;
        /// <summary>
        /// Initializes a new instance of the <see cref="PoolBehaviorRemoveOutput"/> class.
        public PoolBehaviorRemoveOutput(IMetaObject b, IMetaObject f) {
            // The language type is fixed at construction, so every instance of this operation
            // belongs to the diagram runtime language whatever its arguments are.
            this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
            this.b = b;
            this.f = f;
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
        /// Returns the name value of the output port to remove
        /// </summary>
        public IMetaObject getF() {
            return f;
        }
        /// <summary>
        /// Sets the subject metaobject
        /// </summary>
        /// <param name="b">The subject metaobject</param>
        public void setB(IMetaObject b) {
            this.b = b;
        }
        /// <summary>
        /// Sets the name value of the output port to remove
        /// </summary>
        /// <param name="f">The name value of the output port to remove</param>
        public void setF(IMetaObject f) {
            this.f = f;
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
