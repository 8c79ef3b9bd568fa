/*
 * Prepares Play operations for migration by visiting each one and queuing pre-effects on it. Only
 * the deletion operations need any. Each instance deletion first removes its game element from the
 * game. A game deletion first detaches the game from the HUD and engine, then deletes each of its
 * elements. All other visit overloads leave the operation unchanged.
 */
using System.Reflection.Emit;
using Delta.Game.Play.Model;
using Delta.Game.Play.Operation;
using Delta.Game.UI.Operation;
using Delta.LiveMM.RTState.Model;
using Delta.LiveMM.RTState.Operation;
using Delta.Model.DesignSpace;
using Delta.Runtime;

namespace Delta.Game.Play.Runtime
{
    public class PreMigrator : IPreMigrator, Operation.IVisitor
    {
        private readonly Patcher patcher;

        public PreMigrator(Patcher patcher)
        {
            this.patcher = patcher;
        }

        public void preMigrate(Event evt)
        {
            // Events that are not Play operations fail the as-cast and become null, so the ?.
            // skips them without error.
            Delta.Game.Play.Operation.IOperation operation = evt as Delta.Game.Play.Operation.IOperation;
            operation?.accept(this);
        }
        
        public void visit(ButtonInstanceCreate op)
        {
            // nothing
        }
        
        public void visit(ButtonInstanceDelete op)
        {
            // The explicit casts throw InvalidCastException if a meta object holds another type;
            // the three resolved objects supply the game, design element and instance meta objects
            // for VieGameRemoveGameElement.
            ButtonInstance bi = (ButtonInstance)op.getBi().getObject();
            VieGame game = (VieGame)op.getGame().getObject();
            UI.Model.Button button = (UI.Model.Button)op.getButton().getObject();
            op.addPreEffect(new VieGameRemoveGameElement(game.getMetaObject(), button.getMetaObject(), bi.getMetaObject()));
        }

        public void visit(ButtonInstancePress op)
        {
            // nothing
        }

        public void visit(GameElementDelete op)
        {
            // nothing
        }

        public void visit(LabelInstanceCreate op)
        {
            // nothing
        }

        public void visit(LabelInstanceDelete op)
        {
            LabelInstance li = (LabelInstance)op.getLi().getObject();
            VieGame game = (VieGame)op.getGame().getObject();
            UI.Model.Label label = (UI.Model.Label)op.getLabel().getObject();
            op.addPreEffect(new VieGameRemoveGameElement(game.getMetaObject(), label.getMetaObject(), li.getMetaObject()));
        }
        
        public void visit(LabelInstanceSetAmount op)
        {
            // nothing
        }
        
        public void visit(LabelInstanceUpdate op)
        {
            // nothing
        }

        public void visit(SpriteInstanceCreate op)
        {
            // nothing
        }
        
        public void visit(SpriteInstanceDelete op)
        {
            SpriteInstance si = (SpriteInstance)op.getSi().getObject();
            VieGame game = (VieGame)op.getGame().getObject();
            UI.Model.Sprite sprite = (UI.Model.Sprite)op.getSprite().getObject();
            op.addPreEffect(new VieGameRemoveGameElement(game.getMetaObject(), sprite.getMetaObject(), si.getMetaObject()));
        }
        
        public void visit(SpriteInstanceSetAmount op)
        {
            // nothing
        }
        
        public void visit(SpriteInstanceUpdate op)
        {
            // nothing
        }
        
        public void visit(VieGameCreate op)
        {
            // nothing
        }
        
        public void visit(VieGameDelete op)
        {
            VieGame game = (VieGame)op.getG().getObject();
            UI.Model.HUD hud = (UI.Model.HUD)op.getHud().getObject();
            MMEngine engine = (MMEngine)op.getEngine().getObject();

            // HUD and engine detachment are queued before the element deletions, so the
            // pre-effects stay in this order.
            op.addPreEffect(new HUDRemoveGame(hud.getMetaObject(), game.getMetaObject()));
            op.addPreEffect(new MMEngineRemoveGame(engine.getMetaObject(), game.getMetaObject()));

            // One GameElementDelete is queued per element in game.elements, keyed by HUD element.
            // Example: a game showing one button and one label ends with four pre-effects:
            // HUDRemoveGame, MMEngineRemoveGame and two GameElementDelete. An empty game gets only
            // the first two. PostMigrator expands each GameElementDelete into the typed instance
            // delete.
            foreach (UI.Model.HUDElement hudElement in game.elements.Keys)
            {
                GameElement e = game.elements[hudElement];
                op.addPreEffect(new GameElementDelete(e.getMetaObject()));
            }
        }
        
        public void visit(VieGameAddElement op)
        {
            // nothing
        }
        
        public void visit(VieGameRemoveElement op)
        {
            // nothing
        }

        public void visit(VieGameAddGameElement op)
        {
            // nothing
        }
        
        public void visit(VieGameRemoveGameElement op)
        {
            // nothing
        }
        
        public void visit(VieGameUpdateAmount op)
        {
            // nothing
        }
    }
}
