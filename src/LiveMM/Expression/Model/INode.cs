/*
 * Visitor contract over expression tree nodes. Every node kind accepts a visitor with one overload
 * per kind, from literals and variables to unary, binary, all and override expressions.
 */
using Delta.Model.BaseOperation;
using Operation = Delta.LiveMM.Expression.Operation;

namespace Delta.LiveMM.Expression.Model
{
    public interface INode
    {
        void accept(IVisitor visitor);
    }

    public interface IVisitor
    {
        void visit(AllExp op);
        void visit(BinExp op);
        void visit(BoolExp op);
        void visit(VarExp op);
        void visit(IntExp op);
        void visit(OverrideExp op);
        void visit(UnExp op);
    }
}
