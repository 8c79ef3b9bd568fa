/*
 * Carries, as a trigger, a HUD and a name held as a StringValue rather than a meta-object
 * reference; the HUD is the subject. Both values have setters, and accept passes this object to
 * the visitor's visit for this type.
 */
using Delta.Game.UI.Model;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Operation
{
    public class HUDUpdateDelete : Trigger, IOperation
    {
        private IMetaObject hud;
        /// <summary>
        /// Besides the HUD, this name is the only value the trigger carries.
        /// </summary>
        private StringValue name;
        public HUDUpdateDelete(IMetaObject hud, StringValue name)
        {
            this.languageType = typeof(Runtime.Language);
            this.hud = hud;
            this.name = name;
        }

        public override IMetaObject getSubject() { return this.hud; }

        public IMetaObject getHud() { return this.hud; }
        public StringValue getName() { return this.name; }

        public void setHud(IMetaObject hud) { this.hud = hud; }
        public void setName(StringValue name) { this.name = name; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
