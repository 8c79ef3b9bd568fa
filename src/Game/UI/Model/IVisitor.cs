/*
 * Visitor over the four HUD model types, with one overload each.
 */
namespace Delta.Game.UI.Model
{
    public interface IVisitor
    {   
        //Model
        void visit(Button op);
        void visit(HUD op);
        void visit(Label op);
        void visit(Sprite op);
    }

}
