/*
 * Visitor over the four play model types, with one overload per type.
 */
namespace Delta.Game.Play.Model
{
    public interface IVisitor
    { 
        //Model
        void visit(ButtonInstance op);
        void visit(LabelInstance op);
        void visit(SpriteInstance op);
        void visit(VieGame op);
    }

}
