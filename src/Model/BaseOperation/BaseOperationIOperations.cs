using Delta.Model.BaseOperation;

namespace Delta.Model.BaseOperation
{
    /// <summary>
    /// Operation that can record the value it replaced, so it can be undone.
    /// </summary>
    public interface IUpdateable
    {
        bool hasOldValue();
        void setOldValue(BaseType.Value value);
    }

    /// <summary>
    /// Same as IUpdateable, and it also returns the stored old value.
    /// </summary>
    public interface IReplaceable : IUpdateable
    {
        Delta.Model.BaseType.Value getOldValue();
    }
    
    /// <summary>
    /// Primitive edits on objects, lists, sets and maps; the model operations above build on these.
    /// </summary>
    public interface IVisitor
    {
        void visit(Operation.ObjectCreate op);
        void visit(Operation.ObjectDelete op);
        void visit(Operation.ObjectKey op);
        void visit(Operation.ObjectSet op);

        void visit(Operation.ListInsert op);
        void visit(Operation.ListRemove op);
        /// <summary>
        /// Push and pop work at the list's end; insert, remove and set take a position.
        /// </summary>
        void visit(Operation.ListPush op);
        void visit(Operation.ListPop op);
        void visit(Operation.ListSet op);

        void visit(Operation.SetAdd op);
        void visit(Operation.SetRemove op);

        void visit(Operation.MapAdd op);
        void visit(Operation.MapRemove op);
        void visit(Operation.MapSet op);
    }
}
