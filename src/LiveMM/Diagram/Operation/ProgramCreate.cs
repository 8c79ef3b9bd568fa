using Delta.Model.BaseType;
using Delta.Model.DesignSpace;


namespace Delta.LiveMM.Diagram.Operation
{
    /// <summary>
    /// Create a new program with an empty name
    /// </summary>
    public class ProgramCreate : Effect, IOperation
    {
        /// <summary>
        /// The program to create
        /// </summary>
        [Future]
        IMetaObject p;
        /// <summary>
        /// Initializes a new instance of the <see cref="ProgramCreate"/> class.
        public ProgramCreate([Future] IMetaObject p) {
            // The Future attribute on both the field and the parameter marks p as an object that
            // does not exist before this operation.
            this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
            this.p = p;
        }
        /// <summary>
        /// Returns the subject meta object
        /// </summary>
        public override IMetaObject getSubject() {
            return p;
        }
        /// <summary>
        /// Returns the program to create
        /// </summary>
        public IMetaObject getP() {
            return p;
        }
        /// <summary>
        /// Sets the program to create
        /// </summary>
        /// <param name="p">The program to create</param>
        public void setP(IMetaObject p) {
            this.p = p;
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
