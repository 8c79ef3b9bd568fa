/*
 * Operations on evaluator values dispatch through this visitor. Each value kind has its own create
 * and delete, and ValDelete is a delete not tied to one kind.
 */
using Delta.Model.BaseOperation;

namespace Delta.LiveMM.Eval.Operation
{
    public interface IOperation
    {
        void accept(IVisitor visitor);
    }

    public interface IVisitor
    {
        void visit(BoolValCreate op);
        void visit(BoolValDelete op);        
        void visit(IntValCreate op);
        void visit(IntValDelete op);
        void visit(NullValCreate op);
        void visit(NullValDelete op);        
        void visit(ValDelete op);
    }
}
