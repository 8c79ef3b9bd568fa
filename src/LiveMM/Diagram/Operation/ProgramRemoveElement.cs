using Delta.Model.BaseType;
using Delta.Model.DesignSpace;


namespace Delta.LiveMM.Diagram.Operation
{
    /// <summary>
    /// Remove an element from a program
    /// </summary>
    public class ProgramRemoveElement : Trigger, IOperation
    {
        /// <summary>
        /// The program from which the element is removed
        /// </summary>
        IMetaObject p;
        /// <summary>
        /// The element in the program that is removed
        /// </summary>
        IMetaObject e;
        /// <summary>
        /// Initializes a new instance of the <see cref="ProgramRemoveElement"/> class.
        public ProgramRemoveElement(IMetaObject p, IMetaObject e) {
            // This is the Trigger form of removing an element and carries no position.
            // ProgramRemoveElementAt is the Effect form, which takes a position.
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
        /// Returns the program from which the element is removed
        /// </summary>
        public IMetaObject getP() {
            return p;
        }
        /// <summary>
        /// Returns the element in the program that is removed
        /// </summary>
        public IMetaObject getE() {
            return e;
        }
        /// <summary>
        /// Sets the program from which the element is removed
        /// </summary>
        /// <param name="p">The program from which the element is removed</param>
        public void setP(IMetaObject p) {
            this.p = p;
        }
        /// <summary>
        /// Sets the element in the program that is removed
        /// </summary>
        /// <param name="e">The element in the program that is removed</param>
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
