/*
 * Models a button-deletion effect in the UI language. It holds the button being removed and the
 * HUD it leaves, reports the button as the subject, and dispatches to a visitor through accept.
 */
using Delta.Runtime;
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;

namespace Delta.Game.UI.Operation
{
   public class ButtonDelete : Effect, IOperation
   {
      /// <summary>
      /// The subject button is marked [Past], which mirrors the constructor parameter.
      /// </summary>
      [Past] private IMetaObject b;
      private IMetaObject hud;

      public ButtonDelete([Past] IMetaObject b, IMetaObject hud)
      {
         this.languageType = typeof(Delta.Game.UI.Runtime.Language);
         this.b = b;
         this.hud = hud;
      }

      public override IMetaObject getSubject()
      {
         return b;
      }
      
      public IMetaObject getB()
      {
         return b;
      }
      public IMetaObject getHud()
      {
         return hud;
      }
      public void setB(IMetaObject b)
      {
         this.b = b;
      }
      public void setHud(IMetaObject hud)
      {
         this.hud = hud;
      }
      
      public void accept(IVisitor visitor)
      {
         // Routes to the visitor's ButtonDelete overload. PreMigrator uses that overload to queue
         // HUDRemoveElement before the delete.
         visitor.visit(this);
      }
   }
}
