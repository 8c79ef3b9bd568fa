/*
 * Carries, as a trigger, a HUD and two StringValue names, oName and nName, in that constructor
 * order; the HUD is the subject. Every field has a setter, and accept passes this object to the
 * visitor's visit for this type.
 */
using Delta.Game.UI.Model;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Operation
{
    public class HUDUpdateName : Trigger, IOperation
    {
        private IMetaObject hud;
        /// <summary>
        /// Both names share one type, so swapping the constructor arguments swaps the fields with
        /// no compile error.
        /// </summary>
        private StringValue oName;
        private StringValue nName;
        public HUDUpdateName(IMetaObject hud, StringValue oName, StringValue nName)
        {
            this.languageType = typeof(Runtime.Language);
            this.hud = hud;
            this.oName = oName;
            this.nName = nName;
        }

        public override IMetaObject getSubject() { return this.hud; }

        public IMetaObject getHud() { return this.hud; }
        public StringValue getOName() { return this.oName; }
        public StringValue getNName() { return this.nName; }

        public void setHud(IMetaObject hud) { this.hud = hud; }
        public void setOName(StringValue oName) { this.oName = oName; }
        public void setNName(StringValue nName) { this.nName = nName; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
