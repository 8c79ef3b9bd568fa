using Delta.Model.BaseType;

namespace Delta.Model.BaseOperation
{
    /// <summary>
    /// Sets the value of a key already in the map at the path, recording the value it replaces.
    /// </summary>
    public class MapSet : RelativeOperation, IReplaceable
    {
        private readonly Value key;
        private readonly Value value;
        private Value oldValue;

        public MapSet(Path path, Value key, Value value) : base(path)
        {
            this.key = key;
            this.value = value;
        }

        public Value getKey()
        {
            return key;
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
