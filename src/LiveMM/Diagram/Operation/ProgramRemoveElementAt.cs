using Delta.Model.BaseType;
using Delta.Model.DesignSpace;


namespace Delta.LiveMM.Diagram.Operation
{
    /// <summary>
    /// Remove an element from a program at a position
    /// </summary>
    public class ProgramRemoveElementAt : Effect, IOperation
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
        /// The position at which the element is removed
        /// </summary>
        IntValue pos;
        /// <summary>
        /// Initializes a new instance of the <see cref="ProgramRemoveElementAt"/> class.
        public ProgramRemoveElementAt(IMetaObject p, IMetaObject e, IntValue pos) {
            // This form records both the element and its position. Nothing here checks that e
            // actually sits at pos.
            this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
            this.p = p;
            this.e = e;
            this.pos = pos;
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
        /// Returns the position at which the element is removed
        /// </summary>
        public IntValue getPos() {
            return pos;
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
        /// Sets the position at which the element is removed
        /// </summary>
        /// <param name="pos">The position at which the element is removed</param>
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
