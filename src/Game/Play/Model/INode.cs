/*
 * Play model objects hand themselves to a model IVisitor through accept.
 */
namespace Delta.Game.Play.Model
{
    public interface INode
    {
        void accept(IVisitor visitor);
    }

}
