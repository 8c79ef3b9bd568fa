using Delta.Model.BaseType;
using Delta.Model.DesignSpace;


namespace Delta.LiveMM.Diagram.Operation
{
    /// <summary>
    /// Remove a text palette from the program
    /// </summary>
    public class ProgramRemoveHUD : Effect, IOperation
    {
        /// <summary>
        /// The program
        /// </summary>
        IMetaObject p;
        /// <summary>
        /// The removed text palette
        /// </summary>
        IMetaObject hud;
        /// <summary>
        /// Initializes a new instance of the <see cref="ProgramRemoveHUD"/> class.
        public ProgramRemoveHUD(IMetaObject p, IMetaObject hud) {
            // The language type is fixed at construction, so every instance of this operation
            // belongs to the diagram runtime language whatever its arguments are.
            this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
            this.p = p;
            this.hud = hud;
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
        /// Returns the removed text palette
        /// </summary>
        public IMetaObject getHud() {
            return hud;
        }
        /// <summary>
        /// Sets the program
        /// </summary>
        /// <param name="p">The program</param>
        public void setP(IMetaObject p) {
            this.p = p;
        }
        /// <summary>
        /// Sets the removed text palette
        /// </summary>
        /// <param name="hud">The removed text palette</param>
        public void setHud(IMetaObject hud) {
            this.hud = hud;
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
