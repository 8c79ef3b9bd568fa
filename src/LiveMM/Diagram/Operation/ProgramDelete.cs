using Delta.Model.BaseType;
using Delta.Model.DesignSpace;


namespace Delta.LiveMM.Diagram.Operation
{
    /// <summary>
    /// Delete an existing program
    /// </summary>
    public class ProgramDelete : Effect, IOperation
    {
        /// <summary>
        /// The program to delete
        /// </summary>
        [Past]
        IMetaObject p;
        /// <summary>
        /// Initializes a new instance of the <see cref="ProgramDelete"/> class.
        public ProgramDelete([Past] IMetaObject p) {
            // The Past attribute on both the field and the parameter marks p as an object that no
            // longer exists after this operation.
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
        /// Returns the program to delete
        /// </summary>
        public IMetaObject getP() {
            return p;
        }
        /// <summary>
        /// Sets the program to delete
        /// </summary>
        /// <param name="p">The program to delete</param>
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
