/*
 * Carries one label deletion as an effect, with the deleted label as subject and a HUD alongside
 * it; both can be replaced through setters. accept passes this object to the visitor's visit for
 * this type.
 */
using Delta.Game.UI.Model;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Operation
{
    public class LabelDelete : Effect, IOperation
    {
        /// <summary>
        /// Marked Past, like the constructor parameter.
        /// </summary>
        [Past]
        private IMetaObject l;
        private IMetaObject hud;
        public LabelDelete([Past] IMetaObject l, IMetaObject hud)
        {
            this.languageType = typeof(Runtime.Language);
            this.l = l;
            this.hud = hud;
        }

        public override IMetaObject getSubject() { return this.l; }

        public IMetaObject getL() { return this.l; }
        public IMetaObject getHud() { return this.hud; }

        public void setL(IMetaObject l) { this.l = l; }
        public void setHud(IMetaObject hud) { this.hud = hud; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
