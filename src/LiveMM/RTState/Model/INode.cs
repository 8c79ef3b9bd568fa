/*
 * Visitor contract over runtime state: the engine and its drain, pool and source node instances
 * each accept a visitor with a matching overload.
 */
using Delta.Model.BaseOperation;
using Operation = Delta.LiveMM.RTState.Operation;

namespace Delta.LiveMM.RTState.Model
{
    public interface INode
    {
        void accept(IVisitor visitor);
    }

    public interface IVisitor
    {
        void visit(DrainNodeInstance op);
        void visit(MMEngine op);
        void visit(PoolNodeInstance op);
        void visit(SourceNodeInstance op);
    }
}
