/*
 * Carries, as a trigger, a HUD, a name and integer coordinates x and y, with no old values, unlike
 * the LabelSetLocation effect. The HUD is the subject, every field has a setter, and accept passes
 * this object to the visitor's visit for this type.
 */
using Delta.Game.UI.Model;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Operation
{
    public class HUDUpdateLocation : Trigger, IOperation
    {
        private IMetaObject hud;
        private StringValue name;
        /// <summary>
        /// x and y are set together in the constructor but can be replaced one at a time through
        /// setX and setY.
        /// </summary>
        private IntValue x;
        private IntValue y;
        public HUDUpdateLocation(IMetaObject hud, StringValue name, IntValue x, IntValue y)
        {
            this.languageType = typeof(Runtime.Language);
            this.hud = hud;
            this.name = name;
            this.x = x;
            this.y = y;
        }

        public override IMetaObject getSubject() { return this.hud; }

        public IMetaObject getHud() { return this.hud; }
        public StringValue getName() { return this.name; }
        public IntValue getX() { return this.x; }
        public IntValue getY() { return this.y; }

        public void setHud(IMetaObject hud) { this.hud = hud; }
        public void setName(StringValue name) { this.name = name; }
        public void setX(IntValue x) { this.x = x; }
        public void setY(IntValue y) { this.y = y; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
