using Delta.Model.BaseType;

namespace Delta.Model.BaseOperation
{
    /// <summary>
    /// Removes a key from the map at the path; a missing key is ignored.
    /// </summary>
    public class MapRemove : RelativeOperation
    {
        private readonly Value key;

        public MapRemove(Path path, Value key) : base(path)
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
