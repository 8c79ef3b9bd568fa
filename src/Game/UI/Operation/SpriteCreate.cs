using Delta.Game.UI.Model;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Operation
{
    /// <summary>
    /// Effect that creates a sprite inside an overlay. The sprite is [Future] and is the subject.
    /// </summary>
    public class SpriteCreate : Effect, IOperation
    {
        [Future]
        private IMetaObject s;
        private IMetaObject hud;
        public SpriteCreate([Future] IMetaObject s, IMetaObject hud)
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

    /// <summary>
    /// Effect that deletes a sprite from an overlay. The sprite is [Past], so it exists only before
    /// the operation.
    /// </summary>
    public class SpriteDelete : Effect, IOperation
    {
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

    /// <summary>
    /// Effect that swaps the image a sprite shows. The image is held as a string. oldImage stays
    /// null until setOldImage is called.
    /// </summary>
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

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }

    /// <summary>
    /// Effect that moves a sprite. oldX and oldY stay null until their setters are called.
    /// </summary>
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

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }

    /// <summary>
    /// Effect that renames a sprite. oldName stays null until setOldName is called.
    /// </summary>
    public class SpriteSetName : Effect, IOperation
    {
        private IMetaObject s;
        private StringValue name;
        private StringValue oldName;
        public SpriteSetName(IMetaObject s, StringValue name)
        {
            this.languageType = typeof(Runtime.Language);
            this.s = s;
            this.name = name;
        }

        public override IMetaObject getSubject() { return this.s; }

        public IMetaObject getS() { return this.s; }
        public StringValue getName() { return this.name; }
        public StringValue getOldName() { return this.oldName; }

        public void setS(IMetaObject s) { this.s = s; }
        public void setName(StringValue name) { this.name = name; }
        public void setOldName(StringValue oldName) { this.oldName = oldName; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }

    /// <summary>
    /// Effect that shows or hides a sprite. oldVisible stays null until setOldVisible is called.
    /// </summary>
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

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
