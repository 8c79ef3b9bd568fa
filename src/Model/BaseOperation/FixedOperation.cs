/*
 * Base for operations that carry an ID fixed at construction, readable through getId and never
 * changed afterwards.
 */
using Delta.Model.BaseOperation;
using Delta.Model.BaseType;

namespace Delta.Model.BaseOperation
{
    public abstract class FixedOperation : Operation
    {
        private readonly ID id;

        protected FixedOperation(ID id)
        {
            this.id = id;
        }

        public ID getId()
        {
            return id;
        }
    }
}
