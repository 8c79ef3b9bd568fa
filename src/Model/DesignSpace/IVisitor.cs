/*
 * Visitor over the design-space types History, Trigger, Effect and Signal.
 */
using Delta.Model.BaseOperation;

namespace Delta.Model.DesignSpace
{
    public interface IVisitor
    {
        void visit(History history);

        void visit(Trigger cause);
        void visit(Effect effect);
        void visit(Signal signal);
    }
}
