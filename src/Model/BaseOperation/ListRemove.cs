/*
 * Records removing the element at an index of the list at the inherited path, together with the
 * removed element's value once it is known. That value can be given at construction or filled in
 * later, exactly once, through setOldValue; hasOldValue tells which of the two states the
 * operation is in.
 */
using Delta.Model.BaseType;

namespace Delta.Model.BaseOperation
{
    public class ListRemove : RelativeOperation, IUpdateable
    {
        private readonly IntValue index;
        private Value value;
        /// <summary>
        /// True once the removed value has been supplied, even if it was supplied as null.
        /// </summary>
        private bool assignedOldValue;
        
        public ListRemove(Path path, IntValue index, Value value) : base(path)
        {
            this.index = index;
            this.value = value;
            this.assignedOldValue = true;
        }

        public ListRemove(Path path, IntValue index) : base(path)
        {
            this.index = index;
            this.value = null;
            this.assignedOldValue = false;
        }

        public IntValue getIndex()
        {
            return index;
        }

        public Value getValue()
        {
            return value;
        }

        public bool hasOldValue()
        {
            return assignedOldValue;
        }

        /// <summary>
        /// Throws PatchException on a second assignment, so an old value recorded at construction
        /// or by an earlier call is never overwritten.
        /// </summary>
        public void setOldValue(Value oldValue)
        {
            if (assignedOldValue)
                throw new PatchException("Cannot reassign old value");
            assignedOldValue = true;
            this.value = oldValue;
        }
        
        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
