/*
 * Models an effect that shows or hides a button. It carries the button, the target visibility as a
 * BoolValue, and a slot for the previous visibility. The button is the subject, and accept
 * dispatches to a visitor.
 */
using Delta.Runtime;
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;

namespace Delta.Game.UI.Operation
{
   public class ButtonSetVisible : Effect, IOperation
   {
      private IMetaObject b;
      private BoolValue visible;
      /// <summary>
      /// The constructor leaves this null; it is filled only through setOldVisible.
      /// </summary>
      private BoolValue oldVisible;

      public ButtonSetVisible(IMetaObject b, BoolValue visible)
      {
         this.languageType = typeof(Delta.Game.UI.Runtime.Language);
         this.b = b;
         this.visible = visible;
      }

      public override IMetaObject getSubject()
      {
         return b;
      }
      
      public IMetaObject getB()
      {
         return b;
      }
      public BoolValue getVisible()
      {
         return visible;
      }
      public BoolValue getOldVisible()
      {
         return oldVisible;
      }
      public void setB(IMetaObject b)
      {
         this.b = b;
      }
      public void setVisible(BoolValue visible)
      {
         this.visible = visible;
      }
      public void setOldVisible(BoolValue oldVisible)
      {
         this.oldVisible = oldVisible;
      }
      
      public void accept(IVisitor visitor)
      {
         // PostMigrator queues this effect with true after a button is created, and with false
         // when a HUD update hides or clears a button.
         visitor.visit(this);
      }
   }
}
