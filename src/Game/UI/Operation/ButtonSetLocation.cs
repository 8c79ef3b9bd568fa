/*
 * Models an effect that moves a button to new coordinates. It holds the button, the target x and y
 * as IntValue, and slots for the previous x and y. The button is the subject, and accept
 * dispatches to the visitor's ButtonSetLocation overload.
 */
using Delta.Runtime;
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;

namespace Delta.Game.UI.Operation
{
   public class ButtonSetLocation : Effect, IOperation
   {
      private IMetaObject b;
      private IntValue x;
      /// <summary>
      /// The constructor does not set oldX or oldY. They stay null until setOldX and setOldY are
      /// called, so readers of getOldX and getOldY must allow for null.
      /// </summary>
      private IntValue oldX;
      private IntValue y;
      private IntValue oldY;

      public ButtonSetLocation(IMetaObject b, IntValue x, IntValue y)
      {
         this.languageType = typeof(Delta.Game.UI.Runtime.Language);
         this.b = b;
         this.x = x;
         this.y = y;
      }

      public override IMetaObject getSubject()
      {
         return b;
      }
      
      public IMetaObject getB()
      {
         return b;
      }
      public IntValue getX()
      {
         return x;
      }
      public IntValue getOldX()
      {
         return oldX;
      }
      public IntValue getY()
      {
         return y;
      }
      public IntValue getOldY()
      {
         return oldY;
      }
      public void setB(IMetaObject b)
      {
         this.b = b;
      }
      public void setX(IntValue x)
      {
         this.x = x;
      }
      public void setOldX(IntValue oldX)
      {
         this.oldX = oldX;
      }
      public void setY(IntValue y)
      {
         this.y = y;
      }
      public void setOldY(IntValue oldY)
      {
         this.oldY = oldY;
      }
      
      public void accept(IVisitor visitor)
      {
         // PostMigrator queues ButtonSetLocation when it visits HUDUpdateLocation, and only for
         // buttons still at (0, 0).
         visitor.visit(this);
      }
   }
}
