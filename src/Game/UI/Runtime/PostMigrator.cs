/*
 * Reacts to UI operations by queuing follow-up effects on them with addPostEffect. postMigrate
 * routes each IOperation through accept to the visit overload for its concrete class. Each
 * overload turns the operation's meta-objects into model objects, reads the current HUD state and
 * adds effects. Creating a button, label or sprite adds it to its HUD and shows it. HUD update
 * operations rename, hide, move, create or hide the elements whose name matches. Element additions
 * and renames are pushed to the games attached to the HUD. Overloads with empty bodies queue
 * nothing.
 */
using Delta.Runtime;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Runtime
{
   public class PostMigrator : IPostMigrator, Delta.Game.UI.Operation.IVisitor
   {
      /// <summary>
      /// Used only to allocate meta-objects for sprites, labels and buttons that the HUD updates
      /// create; encoding values goes through the static Patcher.encode.
      /// </summary>
      private readonly Patcher patcher;

      public PostMigrator(Patcher patcher)
      {
         this.patcher = patcher;
      }

      public void postMigrate(Event evt)
      {
         // Events that are not UI operations pass through untouched. For an operation, accept
         // calls visitor.visit(this), which selects the matching overload below.
         if (evt is Delta.Game.UI.Operation.IOperation op) { op.accept(this); }
      }

      public void visit(Delta.Game.UI.Operation.ButtonCreate op)
      {
         // Each cast throws InvalidCastException if the meta-object wraps a different model type.
         // The model objects are only used to get their meta-objects back for the new effects.
         var b = (Delta.Game.UI.Model.Button)op.getB().getObject();
         var hud = (Delta.Game.UI.Model.HUD)op.getHud().getObject();
         // Two effects are queued in order: the new button is registered with its HUD, then made
         // visible with an encoded true.
         op.addPostEffect(new Delta.Game.UI.Operation.HUDAddElement(hud.getMetaObject(), b.getMetaObject()));
         op.addPostEffect(new Delta.Game.UI.Operation.ButtonSetVisible(b.getMetaObject(), Patcher.encode(true)));
      }
      /// <summary>
      /// Nothing follows a button delete here; the HUD removal for it is queued beforehand by
      /// PreMigrator.
      /// </summary>
      public void visit(Delta.Game.UI.Operation.ButtonDelete op)
      {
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
      /// <summary>
      /// Attaches a newly created HUD to its program with ProgramAddHUD. PreMigrator's HUDDelete
      /// handler queues the matching ProgramRemoveHUD.
      /// </summary>
      public void visit(Delta.Game.UI.Operation.HUDCreate op)
      {
         var hud = (Delta.Game.UI.Model.HUD)op.getHud().getObject();
         var program = (Delta.LiveMM.Diagram.Model.Program)op.getProgram().getObject();
         op.addPostEffect(new Delta.LiveMM.Diagram.Operation.ProgramAddHUD(program.getMetaObject(), hud.getMetaObject()));
      }
      public void visit(Delta.Game.UI.Operation.HUDDelete op)
      {
      }
      /// <summary>
      /// For every sprite, label or button in the HUD whose name equals the operation's name, this
      /// queues two effects: one clears the name and one hides the element. Elements are not
      /// deleted, and if no element matches, nothing is queued.
      /// </summary>
      public void visit(Delta.Game.UI.Operation.HUDUpdateDelete op)
      {
         var hud = (Delta.Game.UI.Model.HUD)op.getHud().getObject();
         var name = op.getName().getValue();
         // The three type tests are separate ifs, not an else chain, so each element is checked
         // against all three.
         foreach (Delta.Game.UI.Model.HUDElement e in hud.elements)
         {
            if (e is Delta.Game.UI.Model.Sprite s)
            {
               if (s.name == name)
               {
                  op.addPostEffect(new Delta.Game.UI.Operation.SpriteSetName(s.getMetaObject(), Patcher.encode("")));
                  op.addPostEffect(new Delta.Game.UI.Operation.SpriteSetVisible(s.getMetaObject(), Patcher.encode(false)));
               }
            }
            if (e is Delta.Game.UI.Model.Label l)
            {
               if (l.name == name)
               {
                  op.addPostEffect(new Delta.Game.UI.Operation.LabelSetName(l.getMetaObject(), Patcher.encode("")));
                  op.addPostEffect(new Delta.Game.UI.Operation.LabelSetVisible(l.getMetaObject(), Patcher.encode(false)));
               }
            }
            if (e is Delta.Game.UI.Model.Button b)
            {
               if (b.name == name)
               {
                  op.addPostEffect(new Delta.Game.UI.Operation.ButtonSetName(b.getMetaObject(), Patcher.encode("")));
                  op.addPostEffect(new Delta.Game.UI.Operation.ButtonSetVisible(b.getMetaObject(), Patcher.encode(false)));
               }
            }
         }
      }
      /// <summary>
      /// Renames by name: every sprite, label or button currently named oName gets a set-name
      /// effect to nName. If several elements share the old name, all of them are renamed.
      /// </summary>
      public void visit(Delta.Game.UI.Operation.HUDUpdateName op)
      {
         var hud = (Delta.Game.UI.Model.HUD)op.getHud().getObject();
         var oName = op.getOName().getValue();
         var nName = op.getNName().getValue();
         foreach (Delta.Game.UI.Model.HUDElement e in hud.elements)
         {
            if (e is Delta.Game.UI.Model.Sprite s)
            {
               if (s.name == oName)
               {
                  op.addPostEffect(new Delta.Game.UI.Operation.SpriteSetName(s.getMetaObject(), Patcher.encode(nName)));
               }
            }
            if (e is Delta.Game.UI.Model.Label l)
            {
               if (l.name == oName)
               {
                  op.addPostEffect(new Delta.Game.UI.Operation.LabelSetName(l.getMetaObject(), Patcher.encode(nName)));
               }
            }
            if (e is Delta.Game.UI.Model.Button b)
            {
               if (b.name == oName)
               {
                  op.addPostEffect(new Delta.Game.UI.Operation.ButtonSetName(b.getMetaObject(), Patcher.encode(nName)));
               }
            }
         }
      }
      /// <summary>
      /// Moves a matching element only while it is still at (0, 0), so an element already placed
      /// elsewhere keeps its position. Sprites and buttons go to (nx, ny). Labels are offset; for
      /// example, nx = 100 and ny = 50 put a label at (70, 330).
      /// </summary>
      public void visit(Delta.Game.UI.Operation.HUDUpdateLocation op)
      {
         var hud = (Delta.Game.UI.Model.HUD)op.getHud().getObject();
         var name = op.getName().getValue();
         int nx = op.getX().getValue();
         int ny = op.getY().getValue();
         foreach (Delta.Game.UI.Model.HUDElement e in hud.elements)
         {
            if (e is Delta.Game.UI.Model.Sprite s)
            {
               if (s.name == name && s.x == 0 && s.y == 0)
               {
                  op.addPostEffect(new Delta.Game.UI.Operation.SpriteSetLocation(s.getMetaObject(), Patcher.encode(nx), Patcher.encode(ny)));
               }
            }
            if (e is Delta.Game.UI.Model.Label l)
            {
               if (l.name == name && l.x == 0 && l.y == 0)
               {
                  op.addPostEffect(new Delta.Game.UI.Operation.LabelSetLocation(l.getMetaObject(), Patcher.encode(nx - 30), Patcher.encode(ny + 280)));
               }
            }
            if (e is Delta.Game.UI.Model.Button b)
            {
               if (b.name == name && b.x == 0 && b.y == 0)
               {
                  op.addPostEffect(new Delta.Game.UI.Operation.ButtonSetLocation(b.getMetaObject(), Patcher.encode(nx), Patcher.encode(ny)));
               }
            }
         }
      }
      /// <summary>
      /// Chooses elements by node type. For NodeT.Pool, a sprite and a label named after the node
      /// are created if the HUD has none with that name. For any other type, an existing label and
      /// sprite are hidden, not deleted.
      /// </summary>
      public void visit(Delta.Game.UI.Operation.HUDUpdateType op)
      {
         var hud = (Delta.Game.UI.Model.HUD)op.getHud().getObject();
         var name = op.getName().getValue();
         var t = (NodeT)op.getT().getValue();
         // The branches below treat null from these lookups as meaning no element of that kind has
         // the name.
         var label = hud.getLabel(name);
         var sprite = hud.getSprite(name);
         if (t == NodeT.Pool)
         {
            if (sprite == null)
            {
               // A fresh meta-object from the patcher stands for the new sprite. It goes straight
               // into four effects, in this order: create it in the HUD, show it, then set both
               // its name and its image to the node name.
               var s = patcher.createMetaObject<Delta.Game.UI.Model.Sprite>();
               op.addPostEffect(new Delta.Game.UI.Operation.SpriteCreate(s, hud.getMetaObject()));
               op.addPostEffect(new Delta.Game.UI.Operation.SpriteSetVisible(s, Patcher.encode(true)));
               op.addPostEffect(new Delta.Game.UI.Operation.SpriteSetName(s, Patcher.encode(name)));
               op.addPostEffect(new Delta.Game.UI.Operation.SpriteSetImage(s, Patcher.encode(name)));
            }
            if (label == null)
            {
               // The same steps for a label: create, show, then set both its text and its name to
               // the node name.
               var l = patcher.createMetaObject<Delta.Game.UI.Model.Label>();
               op.addPostEffect(new Delta.Game.UI.Operation.LabelCreate(l, hud.getMetaObject()));
               op.addPostEffect(new Delta.Game.UI.Operation.LabelSetVisible(l, Patcher.encode(true)));
               op.addPostEffect(new Delta.Game.UI.Operation.LabelSetText(l, Patcher.encode(name)));
               op.addPostEffect(new Delta.Game.UI.Operation.LabelSetName(l, Patcher.encode(name)));
            }
         }
         else
         {
            // Each element is hidden only if the lookup found it, so a HUD missing either one
            // queues at most one effect here.
            if (label != null)
            {
               op.addPostEffect(new Delta.Game.UI.Operation.LabelSetVisible(label.getMetaObject(), Patcher.encode(false)));
            }
            if (sprite != null)
            {
               op.addPostEffect(new Delta.Game.UI.Operation.SpriteSetVisible(sprite.getMetaObject(), Patcher.encode(false)));
            }
         }
      }
      /// <summary>
      /// The same pattern for buttons. When.User creates a visible button whose text and name are
      /// the node name, unless the HUD already has one. Any other value hides an existing button.
      /// </summary>
      public void visit(Delta.Game.UI.Operation.HUDUpdateWhen op)
      {
         var hud = (Delta.Game.UI.Model.HUD)op.getHud().getObject();
         var name = op.getName().getValue();
         var when = (When)op.getWhen().getValue();
         var button = hud.getButton(name);
         if (when == When.User)
         {
            if (button == null)
            {
               var b = patcher.createMetaObject<Delta.Game.UI.Model.Button>();
               op.addPostEffect(new Delta.Game.UI.Operation.ButtonCreate(b, hud.getMetaObject()));
               op.addPostEffect(new Delta.Game.UI.Operation.ButtonSetVisible(b, Patcher.encode(true)));
               op.addPostEffect(new Delta.Game.UI.Operation.ButtonSetText(b, Patcher.encode(name)));
               op.addPostEffect(new Delta.Game.UI.Operation.ButtonSetName(b, Patcher.encode(name)));
            }
         }
         else
         {
            if (button != null)
            {
               var value = button.getMetaObject();
               op.addPostEffect(new Delta.Game.UI.Operation.ButtonSetVisible(value, Patcher.encode(false)));
            }
         }
      }
      /// <summary>
      /// Mirrors an element added to a HUD into each game on that HUD, one VieGameAddElement per
      /// game. A HUD with no games queues nothing.
      /// </summary>
      public void visit(Delta.Game.UI.Operation.HUDAddElement op)
      {
         var hud = (Delta.Game.UI.Model.HUD)op.getHud().getObject();
         var e = (Delta.Game.UI.Model.HUDElement)op.getE().getObject();
         foreach (Play.Model.VieGame game in hud.games)
         {
            op.addPostEffect(new Delta.Game.Play.Operation.VieGameAddElement(game.getMetaObject(), e.getMetaObject()));
         }
      }
      public void visit(Delta.Game.UI.Operation.HUDRemoveElement op)
      {
      }
      public void visit(Delta.Game.UI.Operation.HUDAddGame op)
      {
      }
      public void visit(Delta.Game.UI.Operation.HUDRemoveGame op)
      {
      }
      /// <summary>
      /// Turns a generic element delete into the type-specific delete and passes the element's own
      /// hud. PreMigrator's handlers for those type-specific deletes queue HUDRemoveElement.
      /// </summary>
      public void visit(Delta.Game.UI.Operation.HUDElementDelete op)
      {
         var e = (Delta.Game.UI.Model.HUDElement)op.getE().getObject();
         if (e is Delta.Game.UI.Model.Sprite s)
         {
            op.addPostEffect(new Delta.Game.UI.Operation.SpriteDelete(s.getMetaObject(), s.hud.getMetaObject()));
         }
         if (e is Delta.Game.UI.Model.Label l)
         {
            op.addPostEffect(new Delta.Game.UI.Operation.LabelDelete(l.getMetaObject(), l.hud.getMetaObject()));
         }
         if (e is Delta.Game.UI.Model.Button b)
         {
            op.addPostEffect(new Delta.Game.UI.Operation.ButtonDelete(b.getMetaObject(), b.hud.getMetaObject()));
         }
      }
      /// <summary>
      /// Like a button creation: the label is added to its HUD and then made visible.
      /// </summary>
      public void visit(Delta.Game.UI.Operation.LabelCreate op)
      {
         var l = (Delta.Game.UI.Model.Label)op.getL().getObject();
         var hud = (Delta.Game.UI.Model.HUD)op.getHud().getObject();
         op.addPostEffect(new Delta.Game.UI.Operation.HUDAddElement(hud.getMetaObject(), l.getMetaObject()));
         op.addPostEffect(new Delta.Game.UI.Operation.LabelSetVisible(l.getMetaObject(), Patcher.encode(true)));
      }
      public void visit(Delta.Game.UI.Operation.LabelDelete op)
      {
      }
      /// <summary>
      /// For each game on the label's HUD whose entry for this label is a LabelInstance, this
      /// queues a LabelInstanceUpdate. An entry of another type, or null, fails the pattern and is
      /// skipped.
      /// </summary>
      public void visit(Delta.Game.UI.Operation.LabelSetName op)
      {
         var l = (Delta.Game.UI.Model.Label)op.getL().getObject();
         var name = op.getName().getValue();
         foreach (Play.Model.VieGame game in l.hud.games)
         {
            if (game.elements[l] is Play.Model.LabelInstance li)
            {
               op.addPostEffect(new Delta.Game.Play.Operation.LabelInstanceUpdate(li.getMetaObject()));
            }
         }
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
      /// <summary>
      /// Like a label creation: the sprite is registered with its HUD, then shown.
      /// </summary>
      public void visit(Delta.Game.UI.Operation.SpriteCreate op)
      {
         var s = (Delta.Game.UI.Model.Sprite)op.getS().getObject();
         var hud = (Delta.Game.UI.Model.HUD)op.getHud().getObject();
         op.addPostEffect(new Delta.Game.UI.Operation.HUDAddElement(hud.getMetaObject(), s.getMetaObject()));
         op.addPostEffect(new Delta.Game.UI.Operation.SpriteSetVisible(s.getMetaObject(), Patcher.encode(true)));
      }
      public void visit(Delta.Game.UI.Operation.SpriteDelete op)
      {
      }
      /// <summary>
      /// Same as the label rename: each game whose entry for this sprite is a SpriteInstance gets a
      /// SpriteInstanceUpdate.
      /// </summary>
      public void visit(Delta.Game.UI.Operation.SpriteSetName op)
      {
         var s = (Delta.Game.UI.Model.Sprite)op.getS().getObject();
         var name = op.getName().getValue();
         foreach (Play.Model.VieGame game in s.hud.games)
         {
            if (game.elements[s] is Play.Model.SpriteInstance si)
            {
               op.addPostEffect(new Delta.Game.Play.Operation.SpriteInstanceUpdate(si.getMetaObject()));
            }
         }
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
