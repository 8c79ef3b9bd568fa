/*
 * HUD operations dispatch to an Operation.IVisitor overload through accept.
 */
using Delta.Game.UI.Model;
using Delta.Game.UI.Operation;
using Delta.Game.UI.Runtime;
using Delta.Runtime;

namespace Delta.Game.UI.Operation
{
    public interface IOperation
    {
        void accept(IVisitor visitor);
    }

}
