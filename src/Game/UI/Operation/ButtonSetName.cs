/*
 * Models an effect that renames a button. It carries the button, the new name as a StringValue,
 * and a slot for the previous name. The button is the subject, and accept dispatches to a visitor.
 */
using Delta.Runtime;
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;

namespace Delta.Game.UI.Operation
{
   public class ButtonSetName : Effect, IOperation
   {
      private IMetaObject b;
      private StringValue name;
      /// <summary>
      /// The constructor leaves this null; it is filled only through setOldName.
      /// </summary>
      private StringValue oldName;

      public ButtonSetName(IMetaObject b, StringValue name)
      {
         this.languageType = typeof(Delta.Game.UI.Runtime.Language);
         this.b = b;
         this.name = name;
      }

      public override IMetaObject getSubject()
      {
         return b;
      }
      
      public IMetaObject getB()
      {
         return b;
      }
      public StringValue getName()
      {
         return name;
      }
      public StringValue getOldName()
      {
         return oldName;
      }
      public void setB(IMetaObject b)
      {
         this.b = b;
      }
      public void setName(StringValue name)
      {
         this.name = name;
      }
      public void setOldName(StringValue oldName)
      {
         this.oldName = oldName;
      }
      
      public void accept(IVisitor visitor)
      {
         // PostMigrator creates this effect when a HUD element is renamed, when its name is
         // cleared on a HUD update-delete, and when a button is created for a user-triggered node.
         visitor.visit(this);
      }
   }
}
