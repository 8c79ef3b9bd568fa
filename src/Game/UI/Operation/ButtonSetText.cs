/*
 * Models an effect that changes a button's displayed text. It holds the button, the new text and a
 * slot for the previous text. The button is the subject, and accept dispatches to the visitor's
 * ButtonSetText overload.
 */
using Delta.Runtime;
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;

namespace Delta.Game.UI.Operation
{
   public class ButtonSetText : Effect, IOperation
   {
      private IMetaObject b;
      private StringValue text;
      /// <summary>
      /// The constructor leaves this null; it is set only through setOldText.
      /// </summary>
      private StringValue oldText;

      public ButtonSetText(IMetaObject b, StringValue text)
      {
         this.languageType = typeof(Delta.Game.UI.Runtime.Language);
         this.b = b;
         this.text = text;
      }

      public override IMetaObject getSubject()
      {
         return b;
      }
      
      public IMetaObject getB()
      {
         return b;
      }
      public StringValue getText()
      {
         return text;
      }
      public StringValue getOldText()
      {
         return oldText;
      }
      public void setB(IMetaObject b)
      {
         this.b = b;
      }
      public void setText(StringValue text)
      {
         this.text = text;
      }
      public void setOldText(StringValue oldText)
      {
         this.oldText = oldText;
      }
      
      public void accept(IVisitor visitor)
      {
         // PostMigrator queues this effect only when it creates a new button in HUDUpdateWhen,
         // where it sets the button's text to the node name.
         visitor.visit(this);
      }
   }
}
