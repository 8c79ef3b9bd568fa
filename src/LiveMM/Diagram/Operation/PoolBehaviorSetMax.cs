using Delta.Model.BaseType;
using Delta.Model.DesignSpace;


namespace Delta.LiveMM.Diagram.Operation
{
    /// <summary>
    /// Set a new maximum size for pool contents
    /// </summary>
    public class PoolBehaviorSetMax : Effect, IOperation
    {
        /// <summary>
        /// The pool behavior to set
        /// </summary>
        IMetaObject b;
        /// <summary>
        /// The new maximum to set
        /// </summary>
        IntValue max;
        /// <summary>
        /// The old maximum that was set
        /// </summary>
        IntValue oldMax;
        /// <summary>
        /// Initializes a new instance of the <see cref="PoolBehaviorSetMax"/> class.
        public PoolBehaviorSetMax(IMetaObject b, IntValue max) {
            // Only the new maximum is taken here. oldMax stays null until setOldMax is called, so
            // a reader of getOldMax must allow for null.
            this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
            this.b = b;
            this.max = max;
        }
        /// <summary>
        /// Returns the subject meta object
        /// </summary>
        public override IMetaObject getSubject() {
            return b;
        }
        /// <summary>
        /// Returns the pool behavior to set
        /// </summary>
        public IMetaObject getB() {
            return b;
        }
        /// <summary>
        /// Returns the new maximum to set
        /// </summary>
        public IntValue getMax() {
            return max;
        }
        /// <summary>
        /// Returns the old maximum that was set
        /// </summary>
        public IntValue getOldMax() {
            return oldMax;
        }
        /// <summary>
        /// Sets the pool behavior to set
        /// </summary>
        /// <param name="b">The pool behavior to set</param>
        public void setB(IMetaObject b) {
            this.b = b;
        }
        /// <summary>
        /// Sets the new maximum to set
        /// </summary>
        /// <param name="max">The new maximum to set</param>
        public void setMax(IntValue max) {
            this.max = max;
        }
        /// <summary>
        /// Sets the old maximum that was set
        /// </summary>
        /// <param name="oldMax">The old maximum that was set</param>
        public void setOldMax(IntValue oldMax) {
            this.oldMax = oldMax;
        }
        /// <summary>
        /// Call the visit method for the effect
        /// </summary>
        /// <param name="visitor">The visitor</param>
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }
}
