/*
 * Carries, as a trigger, a HUD, a name and an EnumValue t; the HUD is the subject and each field
 * has a setter. accept passes this object to the visitor's visit for this type.
 */
using Delta.Game.UI.Model;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Operation
{
    public class HUDUpdateType : Trigger, IOperation
    {
        private IMetaObject hud;
        private StringValue name;
        /// <summary>
        /// Held as an EnumValue, so its allowed values come from that type, not from this class.
        /// </summary>
        private EnumValue t;
        public HUDUpdateType(IMetaObject hud, StringValue name, EnumValue t)
        {
            this.languageType = typeof(Runtime.Language);
            this.hud = hud;
            this.name = name;
            this.t = t;
        }

        public override IMetaObject getSubject() { return this.hud; }

        public IMetaObject getHud() { return this.hud; }
        public StringValue getName() { return this.name; }
        public EnumValue getT() { return this.t; }

        public void setHud(IMetaObject hud) { this.hud = hud; }
        public void setName(StringValue name) { this.name = name; }
        public void setT(EnumValue t) { this.t = t; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
