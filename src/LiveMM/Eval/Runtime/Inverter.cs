/*
 * Builds the inverse of each Eval operation. Every create becomes the matching delete, and every
 * delete becomes the matching create, over the same meta-object and value. The wrapped
 * Delta.Runtime.Inverter then carries the low-level operations across into the new operation. The
 * result reaches the caller through the iOp field, which invert clears before each visit.
 */
using Delta.Runtime;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Eval.Model;
using Delta.LiveMM.Eval.Operation;
using Delta.Model.BaseType;
using Delta.Model.QualifiedName;


namespace Delta.LiveMM.Eval.Runtime {
    public class Inverter : IInverter, Delta.LiveMM.Eval.Operation.IVisitor {
        private Delta.Runtime.Inverter inverter;

        /// <summary>
        /// Holds the inverse built by the latest visit. invert reads it right after accept, so one
        /// instance cannot serve two invert calls at the same time.
        /// </summary>
        private IOperation iOp;

        public Inverter() {
            inverter = new Delta.Runtime.Inverter();
        }

        /// <summary>
        /// For events that are not operations, this returns null.
        /// </summary>
        public Event invert(Event evt) {
            // Cleared first so that a non-operation event returns null, not the previous event's
            // inverse.
            iOp = null;
            if (evt is IOperation) {
                IOperation op = evt as IOperation;
                op.accept(this);
            }
            return (Event) iOp;
        }

        public void visit(BoolValCreate op) {
            iOp = new BoolValDelete(op.getV(), op.getVal());
            inverter.invertOperations(op, (Effect) iOp);
        }
		
        public void visit(BoolValDelete op) {
            // Rebuilds the create from the value the delete was constructed with, not from the old
            // value the Generator recorded.
            iOp = new BoolValCreate(op.getV(), op.getVal());
            inverter.invertOperations(op, (Effect) iOp);
        }
		
        public void visit(IntValCreate op) {
            iOp = new IntValDelete(op.getV(), op.getVal());
            inverter.invertOperations(op, (Effect) iOp);
        }
		
        public void visit(IntValDelete op) {
            iOp = new IntValCreate(op.getV(), op.getVal());
            inverter.invertOperations(op, (Effect) iOp);
        }
		
        public void visit(NullValCreate op) {
            iOp = new NullValDelete(op.getV());
            inverter.invertOperations(op, (Effect) iOp);
        }
		
        public void visit(NullValDelete op) {
            iOp = new NullValCreate(op.getV());
            inverter.invertOperations(op, (Effect) iOp);
        }
		
        public void visit(ValDelete op) {
            // Inverts to another ValDelete on the same meta-object and skips invertOperations,
            // consistent with the Generator attaching no low-level operations to a ValDelete.
            iOp = new ValDelete(op.getV());
        }
		
    }
}
