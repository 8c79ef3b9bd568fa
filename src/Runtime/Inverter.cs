using Delta.Model.BaseOperation;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Runtime
{
    /// <summary>
    /// Shared undo helper of the languages' inverters: it gives an inverse Effect the primitive
    /// operations that undo those of the original, last one first. The original must have been
    /// applied, so that its operations hold the values they replaced.
    /// </summary>
    public class Inverter : Delta.Model.BaseOperation.IVisitor
    {
        private Operation inverse;

        public void invertOperations(Effect original, Effect inverse)
        {
            List<Operation> operations = original.getOperations();
            for (int i = operations.Count - 1; i >= 0; i--)
                inverse.addOperation(invert(operations[i]));
            // The inverse carries its operations already, so its generator must not run.
            inverse.markGenerated();
        }

        public Operation invert(Operation op)
        {
            op.accept(this);
            return inverse;
        }

        public void visit(ObjectCreate op)
        {
            inverse = new ObjectDelete(op.getId(), op.getTypeName());
        }

        public void visit(ObjectDelete op)
        {
            inverse = new ObjectCreate(op.getId(), op.getTypeName());
        }

        public void visit(ObjectKey op)
        {
            inverse = new ObjectKey(op.getNewKey(), op.getId());
        }

        public void visit(ObjectSet op)
        {
            inverse = new ObjectSet(op.getPath(), op.getField(), op.getOldValue());
        }

        public void visit(ListInsert op)
        {
            inverse = new ListRemove(op.getPath(), op.getIndex(), op.getValue());
        }

        public void visit(ListRemove op)
        {
            inverse = new ListInsert(op.getPath(), op.getIndex(), op.getValue());
        }

        public void visit(ListPush op)
        {
            inverse = new ListPop(op.getPath(), op.getValue());
        }

        public void visit(ListPop op)
        {
            inverse = new ListPush(op.getPath(), op.getOldValue());
        }

        public void visit(ListSet op)
        {
            inverse = new ListSet(op.getPath(), op.getIndex(), op.getOldValue());
        }

        public void visit(SetAdd op)
        {
            inverse = new SetRemove(op.getPath(), op.getElement());
        }

        public void visit(SetRemove op)
        {
            inverse = new SetAdd(op.getPath(), op.getElement());
        }

        public void visit(MapAdd op)
        {
            inverse = new MapRemove(op.getPath(), op.getKey());
        }

        public void visit(MapRemove op)
        {
            inverse = new MapAdd(op.getPath(), op.getKey());
        }

        public void visit(MapSet op)
        {
            inverse = new MapSet(op.getPath(), op.getKey(), op.getOldValue());
        }
    }
}
