/*
 * Abstract event kind that dispatches to visitors through the Signal overload.
 */
namespace Delta.Model.DesignSpace
{
    public abstract class Signal : Event
    {
        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
