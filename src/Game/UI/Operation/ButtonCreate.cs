/*
 * Models a button-creation effect in the UI language. It carries the new button's meta-object and
 * the HUD it is created in, and it reports the button as the effect's subject. accept hands the
 * effect to a visitor, which is how the migrators choose how to handle it.
 */
using Delta.Runtime;
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;

namespace Delta.Game.UI.Operation
{
   public class ButtonCreate : Effect, IOperation
   {
      /// <summary>
      /// The button is the subject of this effect, and it carries the same [Future] attribute as
      /// the constructor parameter.
      /// </summary>
      [Future] private IMetaObject b;
      private IMetaObject hud;

      public ButtonCreate([Future] IMetaObject b, IMetaObject hud)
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
         // Double dispatch: the visitor's ButtonCreate overload runs. In PostMigrator, that
         // overload adds the button to its HUD and shows it.
         visitor.visit(this);
      }
   }
}
