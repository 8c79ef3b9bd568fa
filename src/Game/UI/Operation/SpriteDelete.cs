/*
 * Describes a deletion of s as an Effect tagged with Runtime.Language, carrying hud as a second
 * object. getSubject reports s, not hud.
 */
using Delta.Game.UI.Model;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Operation
{
    public class SpriteDelete : Effect, IOperation
    {
        /// <summary>
        /// The field and the constructor parameter both carry the Past attribute; hud carries none.
        /// </summary>
        [Past]
        private IMetaObject s;
        private IMetaObject hud;
        public SpriteDelete([Past] IMetaObject s, IMetaObject hud)
        {
            this.languageType = typeof(Runtime.Language);
            this.s = s;
            this.hud = hud;
        }

        public override IMetaObject getSubject() { return this.s; }

        public IMetaObject getS() { return this.s; }
        public IMetaObject getHud() { return this.hud; }

        public void setS(IMetaObject s) { this.s = s; }
        public void setHud(IMetaObject hud) { this.hud = hud; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
