/*
 * Holds one visibility change for the object s as an Effect tagged with Runtime.Language. The
 * constructor keeps s and the new BoolValue, while oldVisible starts null and is only filled
 * through setOldVisible, so getOldVisible returns null before that.
 */
using Delta.Game.UI.Model;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Operation
{
    public class SpriteSetVisible : Effect, IOperation
    {
        private IMetaObject s;
        private BoolValue visible;
        private BoolValue oldVisible;
        public SpriteSetVisible(IMetaObject s, BoolValue visible)
        {
            this.languageType = typeof(Runtime.Language);
            this.s = s;
            this.visible = visible;
        }

        public override IMetaObject getSubject() { return this.s; }

        public IMetaObject getS() { return this.s; }
        public BoolValue getVisible() { return this.visible; }
        public BoolValue getOldVisible() { return this.oldVisible; }

        public void setS(IMetaObject s) { this.s = s; }
        public void setVisible(BoolValue visible) { this.visible = visible; }
        public void setOldVisible(BoolValue oldVisible) { this.oldVisible = oldVisible; }

        /// <summary>
        /// Double dispatch picks the visitor's SpriteSetVisible overload.
        /// </summary>
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
