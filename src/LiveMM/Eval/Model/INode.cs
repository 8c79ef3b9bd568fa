/*
 * Visitor contract over evaluator values: BoolVal, IntVal and NullVal each accept a visitor with a
 * matching overload.
 */
using Delta.Model.BaseOperation;
using Operation = Delta.LiveMM.Eval.Operation;

namespace Delta.LiveMM.Eval.Model
{
    public interface INode
    {
        void accept(IVisitor visitor);
    }

    public interface IVisitor
    {
        void visit(BoolVal op);        
        void visit(IntVal op);
        void visit(NullVal op);
    }
}
