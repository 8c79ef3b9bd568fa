/*
 * Holds one image change for the object s as an Effect with Runtime.Language as its language type.
 * The constructor stores s and the new image, and oldImage stays null until setOldImage assigns
 * it. getSubject returns s.
 */
using Delta.Game.UI.Model;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Operation
{
    public class SpriteSetImage : Effect, IOperation
    {
        private IMetaObject s;
        private StringValue image;
        private StringValue oldImage;
        public SpriteSetImage(IMetaObject s, StringValue image)
        {
            this.languageType = typeof(Runtime.Language);
            this.s = s;
            this.image = image;
        }

        public override IMetaObject getSubject() { return this.s; }

        public IMetaObject getS() { return this.s; }
        public StringValue getImage() { return this.image; }
        public StringValue getOldImage() { return this.oldImage; }

        public void setS(IMetaObject s) { this.s = s; }
        public void setImage(StringValue image) { this.image = image; }
        public void setOldImage(StringValue oldImage) { this.oldImage = oldImage; }

        /// <summary>
        /// Lets the visitor handle this object through its SpriteSetImage overload.
        /// </summary>
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
