/*
 * Event that collects an ordered list of operations, appended with addOperation in call order;
 * getOperations returns the live list held here, so changes to it change the effect.
 */
using Delta.Model.BaseOperation;
using Delta.Model.BaseType;

namespace Delta.Model.DesignSpace
{
    public abstract class Effect : Event
    {
        private readonly List<Operation> operations;

        protected Effect() : base()
        {
            operations = new List<Operation>();
        }

        public void addOperation(Operation op)
        {
            operations.Add(op);
        }

        public List<Operation> getOperations()
        {
            return operations;
        }
        
        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
