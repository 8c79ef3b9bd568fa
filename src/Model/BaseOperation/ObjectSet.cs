using Delta.Model.BaseType;
using Delta.Model.QualifiedName;

namespace Delta.Model.BaseOperation
{
    /// <summary>
    /// Sets a field of the object at the path. The value it replaces is recorded when it is
    /// applied, once.
    /// </summary>
    public class ObjectSet : RelativeOperation, IReplaceable
    {
        private readonly Field field;
        private readonly Value value;
        private Value oldValue;

        public ObjectSet(Path path, Field field, Value value) : base(path)
        {
            this.field = field;
            this.value = value;
        }

        public Field getField()
        {
            return field;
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
