/*
 * Queues the effects that must come before a UI operation, using addPreEffect. preMigrate routes
 * each IOperation through accept to its visit overload. Deleting a button, label or sprite first
 * removes it from its HUD. Removing an element from a HUD first removes it from every game on that
 * HUD. Deleting a HUD first deletes its elements and games, then detaches it from its program.
 * Overloads with empty bodies add nothing.
 */
using Delta.Runtime;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Runtime
{
   public class PreMigrator : IPreMigrator, Delta.Game.UI.Operation.IVisitor
   {
      private readonly Patcher patcher;

      public PreMigrator(Patcher patcher)
      {
         this.patcher = patcher;
      }

      public void preMigrate(Event evt)
      {
         // Non-UI events are ignored, and UI operations dispatch through accept to the overload
         // for their concrete class.
         if (evt is Delta.Game.UI.Operation.IOperation op) { op.accept(this); }
      }

      public void visit(Delta.Game.UI.Operation.ButtonCreate op)
      {
      }
      /// <summary>
      /// Before a button is deleted, HUDRemoveElement detaches it from the HUD named in the
      /// operation, not from a HUD looked up on the button.
      /// </summary>
      public void visit(Delta.Game.UI.Operation.ButtonDelete op)
      {
         var b = (Delta.Game.UI.Model.Button)op.getB().getObject();
         var hud = (Delta.Game.UI.Model.HUD)op.getHud().getObject();
         op.addPreEffect(new Delta.Game.UI.Operation.HUDRemoveElement(hud.getMetaObject(), b.getMetaObject()));
      }
      public void visit(Delta.Game.UI.Operation.ButtonSetName op)
      {
      }
      public void visit(Delta.Game.UI.Operation.ButtonSetLocation op)
      {
      }
      public void visit(Delta.Game.UI.Operation.ButtonSetText op)
      {
      }
      public void visit(Delta.Game.UI.Operation.ButtonSetVisible op)
      {
      }
      public void visit(Delta.Game.UI.Operation.HUDCreate op)
      {
      }
      /// <summary>
      /// Pre-effects are queued in this order: one HUDElementDelete per element, then one
      /// VieGameDelete per game, then ProgramRemoveHUD. For example, a HUD with two elements and
      /// one game gets four pre-effects, and the program detach comes last.
      /// </summary>
      public void visit(Delta.Game.UI.Operation.HUDDelete op)
      {
         var hud = (Delta.Game.UI.Model.HUD)op.getHud().getObject();
         var program = (Delta.LiveMM.Diagram.Model.Program)op.getProgram().getObject();
         foreach (Delta.Game.UI.Model.HUDElement e in hud.elements)
         {
            op.addPreEffect(new Delta.Game.UI.Operation.HUDElementDelete(e.getMetaObject()));
         }
         foreach (Play.Model.VieGame game in hud.games)
         {
            // Each game deletion is given the HUD and the game's engine, so every game in
            // hud.games is expected to have an engine.
            op.addPreEffect(new Delta.Game.Play.Operation.VieGameDelete(game.getMetaObject(), hud.getMetaObject(), game.engine.getMetaObject()));
         }
         op.addPreEffect(new Delta.LiveMM.Diagram.Operation.ProgramRemoveHUD(program.getMetaObject(), hud.getMetaObject()));
      }
      public void visit(Delta.Game.UI.Operation.HUDUpdateDelete op)
      {
      }
      public void visit(Delta.Game.UI.Operation.HUDUpdateName op)
      {
      }
      public void visit(Delta.Game.UI.Operation.HUDUpdateLocation op)
      {
      }
      public void visit(Delta.Game.UI.Operation.HUDUpdateType op)
      {
      }
      public void visit(Delta.Game.UI.Operation.HUDUpdateWhen op)
      {
      }
      public void visit(Delta.Game.UI.Operation.HUDAddElement op)
      {
      }
      /// <summary>
      /// Removes the element from every game of the HUD before it leaves the HUD, one
      /// VieGameRemoveElement per game. This is the counterpart of PostMigrator's HUDAddElement
      /// handling.
      /// </summary>
      public void visit(Delta.Game.UI.Operation.HUDRemoveElement op)
      {
         var hud = (Delta.Game.UI.Model.HUD)op.getHud().getObject();
         var e = (Delta.Game.UI.Model.HUDElement)op.getE().getObject();
         foreach (Play.Model.VieGame game in hud.games)
         {
            op.addPreEffect(new Delta.Game.Play.Operation.VieGameRemoveElement(game.getMetaObject(), e.getMetaObject()));
         }
      }
      public void visit(Delta.Game.UI.Operation.HUDAddGame op)
      {
      }
      public void visit(Delta.Game.UI.Operation.HUDRemoveGame op)
      {
      }
      public void visit(Delta.Game.UI.Operation.HUDElementDelete op)
      {
      }
      public void visit(Delta.Game.UI.Operation.LabelCreate op)
      {
      }
      /// <summary>
      /// Same as the button delete: the label is removed from the operation's HUD first.
      /// </summary>
      public void visit(Delta.Game.UI.Operation.LabelDelete op)
      {
         var l = (Delta.Game.UI.Model.Label)op.getL().getObject();
         var hud = (Delta.Game.UI.Model.HUD)op.getHud().getObject();
         op.addPreEffect(new Delta.Game.UI.Operation.HUDRemoveElement(hud.getMetaObject(), l.getMetaObject()));
      }
      public void visit(Delta.Game.UI.Operation.LabelSetName op)
      {
      }
      public void visit(Delta.Game.UI.Operation.LabelSetLocation op)
      {
      }
      public void visit(Delta.Game.UI.Operation.LabelSetText op)
      {
      }
      public void visit(Delta.Game.UI.Operation.LabelSetVisible op)
      {
      }
      public void visit(Delta.Game.UI.Operation.SpriteCreate op)
      {
      }
      /// <summary>
      /// Same again for sprites: HUDRemoveElement is queued before the sprite is deleted.
      /// </summary>
      public void visit(Delta.Game.UI.Operation.SpriteDelete op)
      {
         var s = (Delta.Game.UI.Model.Sprite)op.getS().getObject();
         var hud = (Delta.Game.UI.Model.HUD)op.getHud().getObject();
         op.addPreEffect(new Delta.Game.UI.Operation.HUDRemoveElement(hud.getMetaObject(), s.getMetaObject()));
      }
      public void visit(Delta.Game.UI.Operation.SpriteSetName op)
      {
      }
      public void visit(Delta.Game.UI.Operation.SpriteSetImage op)
      {
      }
      public void visit(Delta.Game.UI.Operation.SpriteSetLocation op)
      {
      }
      public void visit(Delta.Game.UI.Operation.SpriteSetVisible op)
      {
      }
   }
}
