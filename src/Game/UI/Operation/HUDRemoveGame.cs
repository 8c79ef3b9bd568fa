/*
 * Carries, as an effect, a HUD and a game g; the HUD, not the game, is the subject, and both
 * values can be replaced through setters. accept passes this object to the visitor's visit for
 * this type.
 */
using Delta.Game.UI.Model;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Operation
{
    public class HUDRemoveGame : Effect, IOperation
    {
        private IMetaObject hud;
        private IMetaObject g;
        public HUDRemoveGame(IMetaObject hud, IMetaObject g)
        {
            this.languageType = typeof(Runtime.Language);
            this.hud = hud;
            this.g = g;
        }

        public override IMetaObject getSubject() { return this.hud; }

        public IMetaObject getHud() { return this.hud; }
        public IMetaObject getG() { return this.g; }

        public void setHud(IMetaObject hud) { this.hud = hud; }
        public void setG(IMetaObject g) { this.g = g; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
