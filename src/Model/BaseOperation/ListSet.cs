/*
 * Holds one list overwrite as data: the path, index and new value are fixed when it is built,
 * while the replaced item starts out null and is filled in later through setOldValue, so
 * hasOldValue reports whether that has happened.
 */
using Delta.Model.BaseType;

namespace Delta.Model.BaseOperation
{
    /// <summary>
    /// Overwrites the item at an index of the list at the path, recording the item it replaces.
    /// </summary>
    public class ListSet : RelativeOperation, IReplaceable
    {
        private readonly IntValue index;
        private readonly Value value;
        /// <summary>
        /// Null until setOldValue is called, because, unlike ListPop, the constructor takes no old
        /// value.
        /// </summary>
        private Value oldValue;

        public ListSet(Path path, IntValue index, Value value) : base(path)
        {
            this.index = index;
            this.value = value;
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
            return oldValue != null;
        }

        public void setOldValue(Value oldValue)
        {
            this.oldValue = oldValue;
        }

        public Value getOldValue()
        {
            return oldValue;
        }

        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
