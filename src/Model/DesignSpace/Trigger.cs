using Delta.Model.BaseType;

namespace Delta.Model.DesignSpace
{
    /// <summary>
    /// Abstract event kind that dispatches to visitors through the Trigger overload.
    /// </summary>
    public abstract class Trigger : Event
    {
        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
