using Delta.Model.BaseType;
using Delta.Model.DesignSpace;


namespace Delta.LiveMM.Diagram.Operation
{
    /// <summary>
    /// Add an element to a program
    /// </summary>
    public class ProgramAddElement : Trigger, IOperation
    {
        /// <summary>
        /// The program in which the element is placed
        /// </summary>
        IMetaObject p;
        /// <summary>
        /// The element in the program that is added
        /// </summary>
        IMetaObject e;
        /// <summary>
        /// Initializes a new instance of the <see cref="ProgramAddElement"/> class.
        public ProgramAddElement(IMetaObject p, IMetaObject e) {
            // This is the Trigger form of adding an element and carries no position.
            // ProgramInsertElementAt is the Effect form, which takes a position.
            this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
            this.p = p;
            this.e = e;
        }
        /// <summary>
        /// Returns the subject metaobject
        /// </summary>
        public override IMetaObject getSubject() {
            return p;
        }
        /// <summary>
        /// Returns the program in which the element is placed
        /// </summary>
        public IMetaObject getP() {
            return p;
        }
        /// <summary>
        /// Returns the element in the program that is added
        /// </summary>
        public IMetaObject getE() {
            return e;
        }
        /// <summary>
        /// Sets the program in which the element is placed
        /// </summary>
        /// <param name="p">The program in which the element is placed</param>
        public void setP(IMetaObject p) {
            this.p = p;
        }
        /// <summary>
        /// Sets the element in the program that is added
        /// </summary>
        /// <param name="e">The element in the program that is added</param>
        public void setE(IMetaObject e) {
            this.e = e;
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
