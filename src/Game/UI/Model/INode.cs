/*
 * UI model objects hand themselves to a model IVisitor through accept.
 */
namespace Delta.Game.UI.Model
{   
    public interface INode
    {
        void accept(IVisitor visitor);
    }

}
