/*
 * Contracts for operations that keep the value they overwrote, plus a visitor over the primitive
 * edits on objects, lists, sets and maps. IUpdateable can only record an old value, while
 * IReplaceable can also return it.
 */
using Delta.Model.BaseOperation;

namespace Delta.Model.BaseOperation
{
    public interface IUpdateable
    {
        /// <summary>
        /// hasOldValue tells whether an old value has been recorded, so a caller can check it
        /// before using getOldValue.
        /// </summary>
        bool hasOldValue();
        void setOldValue(BaseType.Value value);
    }

    public interface IReplaceable : IUpdateable
    {
        Delta.Model.BaseType.Value getOldValue();
    }
    
    public interface IVisitor
    {
        void visit(ObjectCreate op);
        void visit(ObjectDelete op);
        void visit(ObjectKey op);
        void visit(ObjectSet op);

        void visit(ListInsert op);
        void visit(ListRemove op);
        void visit(ListPush op);
        void visit(ListPop op);
        void visit(ListSet op);

        void visit(SetAdd op);
        void visit(SetRemove op);

        void visit(MapAdd op);
        void visit(MapRemove op);
        void visit(MapSet op);
    }
}
