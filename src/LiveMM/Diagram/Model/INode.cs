/*
 * Visitor pattern over the diagram model: each element implements accept, and IVisitor has one
 * overload per element kind. The kinds include the pool, source, drain and converter behaviours.
 */
using Delta.Model.BaseOperation;
using Operation = Delta.LiveMM.Diagram.Operation;

namespace Delta.LiveMM.Diagram.Model
{
    public interface INode
    {
        void accept(IVisitor visitor);
    }

    public interface IVisitor
    {
        void visit(ConverterBehavior op);
        void visit(DrainBehavior op);
        void visit(Edge op);
        void visit(Node op);
        void visit(PoolBehavior op);
        void visit(Program op);
        void visit(SourceBehavior op);
    }
}
