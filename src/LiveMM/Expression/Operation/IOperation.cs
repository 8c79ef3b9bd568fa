/*
 * Create and delete operations for each expression node kind dispatch through this visitor, which
 * has one overload per operation.
 */
using Delta.Model.BaseOperation;

namespace Delta.LiveMM.Expression.Operation
{
    public interface IOperation
    {
        void accept(IVisitor visitor);
    }

    public interface IVisitor
    {
        void visit(AllExpCreate op);
        void visit(AllExpDelete op);
        void visit(BinExpCreate op);
        void visit(BinExpDelete op);
        void visit(BoolExpCreate op);
        void visit(BoolExpDelete op);
        /// <summary>
        /// ExpDelete and ValExpDelete are deletes not tied to one node kind; they sit next to the
        /// per-kind deletes.
        /// </summary>
        void visit(ExpDelete op);
        void visit(VarExpCreate op);
        void visit(VarExpDelete op);
        void visit(IntExpCreate op);
        void visit(IntExpDelete op);
        void visit(OverrideExpCreate op);
        void visit(OverrideExpDelete op);
        void visit(UnExpCreate op);
        void visit(UnExpDelete op);
        void visit(ValExpDelete op);
    }
}
