/*
 * Models an effect that adds an element to a HUD. Unlike the button effects, its subject is the
 * HUD, not the element. accept dispatches to the visitor's HUDAddElement overload.
 */
using Delta.Runtime;
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;

namespace Delta.Game.UI.Operation
{
   public class HUDAddElement : Effect, IOperation
   {
      private IMetaObject hud;
      /// <summary>
      /// The element being added; PostMigrator casts its object to HUDElement.
      /// </summary>
      private IMetaObject e;

      public HUDAddElement(IMetaObject hud, IMetaObject e)
      {
         this.languageType = typeof(Delta.Game.UI.Runtime.Language);
         this.hud = hud;
         this.e = e;
      }

      public override IMetaObject getSubject()
      {
         return hud;
      }
      
      public IMetaObject getHud()
      {
         return hud;
      }
      public IMetaObject getE()
      {
         return e;
      }
      public void setHud(IMetaObject hud)
      {
         this.hud = hud;
      }
      public void setE(IMetaObject e)
      {
         this.e = e;
      }
      
      public void accept(IVisitor visitor)
      {
         // In PostMigrator this overload mirrors the element into every game attached to the HUD.
         visitor.visit(this);
      }
   }
}
