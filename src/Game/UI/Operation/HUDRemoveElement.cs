/*
 * Carries, as an effect, a HUD and an element removed from it, with the HUD as subject; both
 * values can be replaced through setters after construction. accept passes this object to the
 * visitor's visit for this type.
 */
using Delta.Game.UI.Model;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Operation
{
    public class HUDRemoveElement : Effect, IOperation
    {
        private IMetaObject hud;
        private IMetaObject e;
        public HUDRemoveElement(IMetaObject hud, IMetaObject e)
        {
            this.languageType = typeof(Runtime.Language);
            this.hud = hud;
            this.e = e;
        }

        public override IMetaObject getSubject() { return this.hud; }

        public IMetaObject getHud() { return this.hud; }
        public IMetaObject getE() { return this.e; }

        public void setHud(IMetaObject hud) { this.hud = hud; }
        public void setE(IMetaObject e) { this.e = e; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
