using Delta.Model.BaseType;
using Delta.Model.DesignSpace;


namespace Delta.LiveMM.Diagram.Operation
{
    /// <summary>
    /// Delete a source behavior from a given edge
    /// </summary>
    public class SourceBehaviorDelete : Effect, IOperation
    {
        /// <summary>
        /// The source behavior to delete
        /// </summary>
        [Past]
        IMetaObject b;
        /// <summary>
        /// The edge trigger of the source behavior
        /// </summary>
        IMetaObject n;
        /// <summary>
        /// The previously edge trigger of the source behavior
        /// </summary>
        IMetaObject oldN;
        /// <summary>
        /// Initializes a new instance of the <see cref="SourceBehaviorDelete"/> class.
        public SourceBehaviorDelete([Past] IMetaObject b, IMetaObject n) {
            // Only b carries the Past attribute. oldN is not taken here and stays null until
            // setOldN is called.
            this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
            this.b = b;
            this.n = n;
        }
        /// <summary>
        /// Returns the subject meta object
        /// </summary>
        public override IMetaObject getSubject() {
            return b;
        }
        /// <summary>
        /// Returns the source behavior to delete
        /// </summary>
        public IMetaObject getB() {
            return b;
        }
        /// <summary>
        /// Returns the edge trigger of the source behavior
        /// </summary>
        public IMetaObject getN() {
            return n;
        }
        /// <summary>
        /// Returns the previously edge trigger of the source behavior
        /// </summary>
        public IMetaObject getOldN() {
            return oldN;
        }
        /// <summary>
        /// Sets the source behavior to delete
        /// </summary>
        /// <param name="b">The source behavior to delete</param>
        public void setB(IMetaObject b) {
            this.b = b;
        }
        /// <summary>
        /// Sets the edge trigger of the source behavior
        /// </summary>
        /// <param name="n">The edge trigger of the source behavior</param>
        public void setN(IMetaObject n) {
            this.n = n;
        }
        /// <summary>
        /// Sets the previously edge trigger of the source behavior
        /// </summary>
        /// <param name="oldN">The previously edge trigger of the source behavior</param>
        public void setOldN(IMetaObject oldN) {
            this.oldN = oldN;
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
