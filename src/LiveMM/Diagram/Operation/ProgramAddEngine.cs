using Delta.Model.BaseType;
using Delta.Model.DesignSpace;


namespace Delta.LiveMM.Diagram.Operation
{
    /// <summary>
    /// Add a graph engine to the program
    /// </summary>
    public class ProgramAddEngine : Effect, IOperation
    {
        /// <summary>
        /// The program
        /// </summary>
        IMetaObject p;
        /// <summary>
        /// The added graph engine
        /// </summary>
        IMetaObject e;
        /// <summary>
        /// Initializes a new instance of the <see cref="ProgramAddEngine"/> class.
        public ProgramAddEngine(IMetaObject p, IMetaObject e) {
            // The language type is fixed at construction, so every instance of this operation
            // belongs to the diagram runtime language whatever its arguments are.
            this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
            this.p = p;
            this.e = e;
        }
        /// <summary>
        /// Returns the subject meta object
        /// </summary>
        public override IMetaObject getSubject() {
            return p;
        }
        /// <summary>
        /// Returns the program
        /// </summary>
        public IMetaObject getP() {
            return p;
        }
        /// <summary>
        /// Returns the added graph engine
        /// </summary>
        public IMetaObject getE() {
            return e;
        }
        /// <summary>
        /// Sets the program
        /// </summary>
        /// <param name="p">The program</param>
        public void setP(IMetaObject p) {
            this.p = p;
        }
        /// <summary>
        /// Sets the added graph engine
        /// </summary>
        /// <param name="e">The added graph engine</param>
        public void setE(IMetaObject e) {
            this.e = e;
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
