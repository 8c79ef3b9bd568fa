/*
 * Play-layer operations dispatch to an Operation.IVisitor overload through accept.
 */
using Delta.Game.Play.Model;
using Delta.Game.Play.Operation;
using Delta.Game.Play.Runtime;
using Delta.Runtime;

namespace Delta.Game.Play.Operation
{
    public interface IOperation
    {
        void accept(IVisitor visitor);
    }

}
