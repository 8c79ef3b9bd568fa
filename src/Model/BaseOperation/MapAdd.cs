using Delta.Model.BaseType;

namespace Delta.Model.BaseOperation
{
    /// <summary>
    /// Adds a key with an empty value to the map at the path.
    /// </summary>
    public class MapAdd : RelativeOperation
    {
        private readonly Value key;

        public MapAdd(Path path, Value key) : base(path)
        {
            this.key = key;
        }

        public Value getKey()
        {
            return key;
        }

        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
