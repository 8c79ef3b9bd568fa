using Delta.Model.BaseType;
using Delta.Model.DesignSpace;


namespace Delta.LiveMM.Diagram.Operation
{
    /// <summary>
    /// Sets the declared pool contents location in main memory
    /// </summary>
    public class PoolBehaviorSetAt : Effect, IOperation
    {
        /// <summary>
        /// The pool behavior to set
        /// </summary>
        IMetaObject b;
        /// <summary>
        /// The new location to set
        /// </summary>
        IntValue at;
        /// <summary>
        /// The old location that was set
        /// </summary>
        IntValue oldAt;
        /// <summary>
        /// Initializes a new instance of the <see cref="PoolBehaviorSetAt"/> class.
        public PoolBehaviorSetAt(IMetaObject b, IntValue at) {
            // Only the new location is taken here. oldAt stays null until setOldAt is called, so a
            // reader of getOldAt must allow for null.
            this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
            this.b = b;
            this.at = at;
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
        /// Returns the new location to set
        /// </summary>
        public IntValue getAt() {
            return at;
        }
        /// <summary>
        /// Returns the old location that was set
        /// </summary>
        public IntValue getOldAt() {
            return oldAt;
        }
        /// <summary>
        /// Sets the pool behavior to set
        /// </summary>
        /// <param name="b">The pool behavior to set</param>
        public void setB(IMetaObject b) {
            this.b = b;
        }
        /// <summary>
        /// Sets the new location to set
        /// </summary>
        /// <param name="at">The new location to set</param>
        public void setAt(IntValue at) {
            this.at = at;
        }
        /// <summary>
        /// Sets the old location that was set
        /// </summary>
        /// <param name="oldAt">The old location that was set</param>
        public void setOldAt(IntValue oldAt) {
            this.oldAt = oldAt;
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
