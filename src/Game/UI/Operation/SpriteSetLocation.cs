/*
 * Holds one move of the object s to coordinates x and y as an Effect tagged with Runtime.Language.
 * The constructor stores both new coordinates together, but oldX and oldY start null and are set
 * separately through setOldX and setOldY, so one can be filled while the other is still null.
 */
using Delta.Game.UI.Model;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Operation
{
    public class SpriteSetLocation : Effect, IOperation
    {
        private IMetaObject s;
        private IntValue x;
        private IntValue oldX;
        private IntValue y;
        private IntValue oldY;
        public SpriteSetLocation(IMetaObject s, IntValue x, IntValue y)
        {
            this.languageType = typeof(Runtime.Language);
            this.s = s;
            this.x = x;
            this.y = y;
        }

        public override IMetaObject getSubject() { return this.s; }

        public IMetaObject getS() { return this.s; }
        public IntValue getX() { return this.x; }
        public IntValue getOldX() { return this.oldX; }
        public IntValue getY() { return this.y; }
        public IntValue getOldY() { return this.oldY; }

        public void setS(IMetaObject s) { this.s = s; }
        public void setX(IntValue x) { this.x = x; }
        public void setOldX(IntValue oldX) { this.oldX = oldX; }
        public void setY(IntValue y) { this.y = y; }
        public void setOldY(IntValue oldY) { this.oldY = oldY; }

        /// <summary>
        /// Dispatches to the visitor's SpriteSetLocation overload.
        /// </summary>
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
