/*
 * Models an effect that attaches a game to a HUD. It holds both meta-objects, with the HUD as
 * subject, and dispatches to a visitor through accept.
 */
using Delta.Runtime;
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;

namespace Delta.Game.UI.Operation
{
   public class HUDAddGame : Effect, IOperation
   {
      private IMetaObject hud;
      /// <summary>
      /// The game being attached. Both migrators have empty handlers for this effect, so they queue
      /// nothing for it.
      /// </summary>
      private IMetaObject g;

      public HUDAddGame(IMetaObject hud, IMetaObject g)
      {
         this.languageType = typeof(Delta.Game.UI.Runtime.Language);
         this.hud = hud;
         this.g = g;
      }

      public override IMetaObject getSubject()
      {
         return hud;
      }
      
      public IMetaObject getHud()
      {
         return hud;
      }
      public IMetaObject getG()
      {
         return g;
      }
      public void setHud(IMetaObject hud)
      {
         this.hud = hud;
      }
      public void setG(IMetaObject g)
      {
         this.g = g;
      }
      
      public void accept(IVisitor visitor)
      {
         // Selects the visitor's HUDAddGame overload.
         visitor.visit(this);
      }
   }
}
