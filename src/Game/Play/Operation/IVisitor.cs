/*
 * Visitor with one overload per play-layer operation type, grouped as create, delete, update,
 * admin and game changes, plus element deletion and label and sprite updates. An operation's
 * accept picks the overload that matches its own type, so each new operation type needs an
 * overload here and in every implementer.
 */
namespace Delta.Game.Play.Operation
{
    public interface IVisitor
    {
        //Create
        void visit(ButtonInstanceCreate op);
        void visit(LabelInstanceCreate op);
        void visit(SpriteInstanceCreate op);
        void visit(VieGameCreate op);

        //Delete
        void visit(ButtonInstanceDelete op);
        void visit(LabelInstanceDelete op);
        void visit(SpriteInstanceDelete op);
        void visit(VieGameDelete op);


        //Update
        void visit(ButtonInstancePress op);

        void visit(LabelInstanceSetAmount op);
        void visit(SpriteInstanceSetAmount op);
        
        //Admin
        void visit(VieGameAddElement op);
        void visit(VieGameRemoveElement op);

        //Game
        void visit(VieGameAddGameElement op);
        void visit(VieGameRemoveGameElement op);
        void visit(VieGameUpdateAmount op);


        void visit(GameElementDelete op);


        void visit(LabelInstanceUpdate op);

        void visit(SpriteInstanceUpdate op);
    }

}
