/*
 * Holds one visibility change for the object l as an Effect with Runtime.Language as its language
 * type. The constructor takes the target BoolValue, but oldVisible remains null until
 * setOldVisible supplies it, so readers of getOldVisible must allow for null before then.
 */
using Delta.Game.UI.Model;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Operation
{
    public class LabelSetVisible : Effect, IOperation
    {
        private IMetaObject l;
        private BoolValue visible;
        private BoolValue oldVisible;
        public LabelSetVisible(IMetaObject l, BoolValue visible)
        {
            this.languageType = typeof(Runtime.Language);
            this.l = l;
            this.visible = visible;
        }

        public override IMetaObject getSubject() { return this.l; }

        public IMetaObject getL() { return this.l; }
        public BoolValue getVisible() { return this.visible; }
        public BoolValue getOldVisible() { return this.oldVisible; }

        public void setL(IMetaObject l) { this.l = l; }
        public void setVisible(BoolValue visible) { this.visible = visible; }
        public void setOldVisible(BoolValue oldVisible) { this.oldVisible = oldVisible; }

        /// <summary>
        /// Overload resolution routes this to the visitor's LabelSetVisible method.
        /// </summary>
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
