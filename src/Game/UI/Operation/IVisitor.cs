/*
 * Visitor with one overload per HUD operation type. The overloads cover creating and deleting
 * buttons, HUDs, labels and sprites; setting the name, location, text or visibility of buttons and
 * labels; setting a sprite's name, image, location or visibility; HUD-level updates; and adding or
 * removing HUD elements and games. An operation's accept calls the overload for its own type, so
 * each new operation type needs an overload here and in every implementer.
 */
namespace Delta.Game.UI.Operation
{
    public interface IVisitor
    {
        //Create
        void visit(ButtonCreate op);
        void visit(HUDCreate op);
        void visit(LabelCreate op);
        void visit(SpriteCreate op);
        //Delete
        void visit(ButtonDelete op);
        void visit(HUDDelete op);
        void visit(LabelDelete op);
        void visit(SpriteDelete op);

        void visit(HUDUpdateDelete op);

        //Update
        void visit(ButtonSetName op);
        void visit(ButtonSetLocation op);
        void visit(ButtonSetText op);
        void visit(ButtonSetVisible op);

        //Update

        void visit(HUDUpdateName op);
        void visit(HUDUpdateLocation op);
        void visit(HUDUpdateType op);
        void visit(HUDUpdateWhen op);
        
        //Admin

        void visit(HUDAddElement op);
        void visit(HUDRemoveElement op);
        void visit(HUDAddGame op);
        void visit(HUDRemoveGame op);

        //Game
        void visit(HUDElementDelete op);

        void visit(LabelSetName op);
        void visit(LabelSetLocation op);
        void visit(LabelSetText op);
        void visit(LabelSetVisible op);


        void visit(SpriteSetName op);
        void visit(SpriteSetImage op);
        void visit(SpriteSetLocation op);
        void visit(SpriteSetVisible op);
    }

}
