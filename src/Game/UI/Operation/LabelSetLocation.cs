/*
 * Carries, as an effect, new coordinates x and y for the label l together with the previous ones,
 * oldX and oldY. The constructor sets only the new pair; the old pair stays null until setOldX and
 * setOldY run, and every field has a getter and a setter.
 */
using Delta.Game.UI.Model;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Operation
{
    public class LabelSetLocation : Effect, IOperation
    {
        private IMetaObject l;
        private IntValue x;
        /// <summary>
        /// Null until setOldX is called; the same holds for oldY and setOldY.
        /// </summary>
        private IntValue oldX;
        private IntValue y;
        private IntValue oldY;
        public LabelSetLocation(IMetaObject l, IntValue x, IntValue y)
        {
            this.languageType = typeof(Runtime.Language);
            this.l = l;
            this.x = x;
            this.y = y;
        }

        public override IMetaObject getSubject() { return this.l; }

        public IMetaObject getL() { return this.l; }
        public IntValue getX() { return this.x; }
        public IntValue getOldX() { return this.oldX; }
        public IntValue getY() { return this.y; }
        public IntValue getOldY() { return this.oldY; }

        public void setL(IMetaObject l) { this.l = l; }
        public void setX(IntValue x) { this.x = x; }
        public void setOldX(IntValue oldX) { this.oldX = oldX; }
        public void setY(IntValue y) { this.y = y; }
        public void setOldY(IntValue oldY) { this.oldY = oldY; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
