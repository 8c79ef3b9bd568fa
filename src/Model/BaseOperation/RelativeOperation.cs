using Delta.Model.BaseType;

namespace Delta.Model.BaseOperation
{
    /// <summary>
    /// Operation addressed by a Path rather than by a fixed ID.
    /// </summary>
    public abstract class RelativeOperation : Operation
    {
        private readonly Path path;

        protected RelativeOperation(Path path)
        {
            this.path = path;
        }

        public Path getPath()
        {
            return path;
        }
    }
}
