/*
 * Produces the undo event for each expression operation by double dispatch. invert makes the event
 * accept this visitor, the matching visit overload builds the opposite operation into iOp, and
 * invert returns it. Create and delete operations map onto each other with the same subject and
 * values, and each such pair is also passed to the shared Delta.Runtime.Inverter. ExpDelete and
 * ValExpDelete are instead answered with a new event of their own type and skip that call.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Expression.Operation;

namespace Delta.LiveMM.Expression.Runtime
{
    public class Inverter: Delta.Runtime.IInverter, Delta.LiveMM.Expression.Operation.IVisitor
    {
        /// <summary>
        /// Generic runtime inverter that receives each original and inverse pair; one is created
        /// per instance.
        /// </summary>
        private Delta.Runtime.Inverter inverter;

        /// <summary>
        /// Result slot written by the visit overloads and read back by invert.
        /// </summary>
        private IOperation iOp;

        public Inverter()
        {
            this.inverter = new Delta.Runtime.Inverter();
        }

        /// <summary>
        /// If evt is not an IOperation, no visit runs and null is returned.
        /// </summary>
        public Event invert(Event evt)
        {
            // Cleared first so that a result from a previous call cannot leak into this one.
            this.iOp = null;
            if (evt is IOperation op) {
                op.accept(this);
            }
            // For example, an IntExpCreate with e and 5 comes back as an IntExpDelete with e and
            // 5.
            return (Event) this.iOp;
        }

        public void visit(AllExpCreate op) {
            this.iOp = new AllExpDelete(op.getE());
            this.inverter.invertOperations(op, (Effect) this.iOp);
        }
        
        public void visit(AllExpDelete op) {
            this.iOp = new AllExpCreate(op.getE());
            this.inverter.invertOperations(op, (Effect) this.iOp);
        }
        
        public void visit(BinExpCreate op) {
            // Only lhs, opr and rhs are copied; the old* fields of the new BinExpDelete start
            // null.
            this.iOp = new BinExpDelete(op.getE(), op.getLhs(), op.getOpr(), op.getRhs());
            this.inverter.invertOperations(op, (Effect) this.iOp);
        }
        
        public void visit(BinExpDelete op) {
            // The old* values of the BinExpDelete are not carried into the recreated BinExpCreate.
            this.iOp = new BinExpCreate(op.getE(), op.getLhs(), op.getOpr(), op.getRhs());
            this.inverter.invertOperations(op, (Effect) this.iOp);
        }
        
        public void visit(BoolExpCreate op) {
            this.iOp = new BoolExpDelete(op.getE(), op.getVal());
            this.inverter.invertOperations(op, (Effect) this.iOp);
        }
        
        public void visit(BoolExpDelete op) {
            this.iOp = new BoolExpCreate(op.getE(), op.getVal());
            this.inverter.invertOperations(op, (Effect) this.iOp);
        }
        
        public void visit(ExpDelete op) {
            // ExpDelete is a Trigger, not an Effect, so no runtime pairing is made; the result is
            // another ExpDelete on the same subject.
            this.iOp = new ExpDelete(op.getE());
        }
        
        public void visit(VarExpCreate op) {
            this.iOp = new VarExpDelete(op.getI(), op.getName());
            this.inverter.invertOperations(op, (Effect) this.iOp);
        }
        
        public void visit(VarExpDelete op) {
            this.iOp = new VarExpCreate(op.getI(), op.getName());
            this.inverter.invertOperations(op, (Effect) this.iOp);
        }
        
        public void visit(IntExpCreate op) {
            this.iOp = new IntExpDelete(op.getE(), op.getVal());
            this.inverter.invertOperations(op, (Effect) this.iOp);
        }
        
        public void visit(IntExpDelete op) {
            this.iOp = new IntExpCreate(op.getE(), op.getVal());
            this.inverter.invertOperations(op, (Effect) this.iOp);
        }

        public void visit(OverrideExpCreate op) {
            this.iOp = new OverrideExpDelete(op.getE(), op.getExp());
            this.inverter.invertOperations(op, (Effect) this.iOp);
        }
        
        public void visit(OverrideExpDelete op) {
            this.iOp = new OverrideExpCreate(op.getE(), op.getExp());
            this.inverter.invertOperations(op, (Effect) this.iOp);
        }

        public void visit(UnExpCreate op) {
            this.iOp = new UnExpDelete(op.getE(), op.getOpr(), op.getExp());
            this.inverter.invertOperations(op, (Effect) this.iOp);
        }
        
        public void visit(UnExpDelete op) {
            this.iOp = new UnExpCreate(op.getE(), op.getOpr(), op.getExp());
            this.inverter.invertOperations(op, (Effect) this.iOp);
        }

        public void visit(ValExpDelete op) 
        {
            // Like ExpDelete, it is answered with a same-type event and is not passed to the
            // runtime inverter.
            this.iOp = new ValExpDelete(op.getVe());
        }
    }
}
