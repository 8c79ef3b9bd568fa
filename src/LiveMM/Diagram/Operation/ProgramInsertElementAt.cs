using Delta.Model.BaseType;
using Delta.Model.DesignSpace;


namespace Delta.LiveMM.Diagram.Operation
{
    /// <summary>
    /// Insert an element into a program at a position
    /// </summary>
    public class ProgramInsertElementAt : Effect, IOperation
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
        /// The position at which the element in inserted into the program
        /// </summary>
        IntValue pos;
        /// <summary>
        /// Initializes a new instance of the <see cref="ProgramInsertElementAt"/> class.
        public ProgramInsertElementAt(IMetaObject p, IMetaObject e, IntValue pos) {
            // This is the positional Effect form of adding an element, the counterpart of
            // ProgramAddElement. It carries no range check on pos.
            this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
            this.p = p;
            this.e = e;
            this.pos = pos;
        }
        /// <summary>
        /// Returns the subject meta object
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
        /// Returns the position at which the element in inserted into the program
        /// </summary>
        public IntValue getPos() {
            return pos;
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
        /// Sets the position at which the element in inserted into the program
        /// </summary>
        /// <param name="pos">The position at which the element in inserted into the program</param>
        public void setPos(IntValue pos) {
            this.pos = pos;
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
