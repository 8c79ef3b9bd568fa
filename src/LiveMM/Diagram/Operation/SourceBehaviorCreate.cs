using Delta.Model.BaseType;
using Delta.Model.DesignSpace;


namespace Delta.LiveMM.Diagram.Operation
{
    /// <summary>
    /// Create a new source behavior for a given edge
    /// </summary>
    public class SourceBehaviorCreate : Effect, IOperation
    {
        /// <summary>
        /// The source behavior to create
        /// </summary>
        [Future]
        IMetaObject b;
        /// <summary>
        /// The edge trigger of the source behavior
        /// </summary>
        IMetaObject n;
        /// <summary>
        /// Initializes a new instance of the <see cref="SourceBehaviorCreate"/> class.
        public SourceBehaviorCreate([Future] IMetaObject b, IMetaObject n) {
            // Only b carries the Future attribute; the edge n must already exist when the behavior
            // is created.
            this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
            this.b = b;
            this.n = n;
        }
        /// <summary>
        /// Returns the subject metaobject
        /// </summary>
        public override IMetaObject getSubject() {
            return b;
        }
        /// <summary>
        /// Returns the source behavior to create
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
        /// Sets the source behavior to create
        /// </summary>
        /// <param name="b">The source behavior to create</param>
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
        /// Call the visit method for the effect
        /// </summary>
        /// <param name="visitor">The visitor</param>
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }
}
