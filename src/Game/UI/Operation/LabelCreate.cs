using Delta.Game.UI.Model;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Operation
{
    /// <summary>
    /// Effect that creates a label inside an overlay. The label is [Future] and is the subject.
    /// </summary>
    public class LabelCreate : Effect, IOperation
    {
        [Future]
        private IMetaObject l;
        private IMetaObject hud;
        public LabelCreate([Future] IMetaObject l, IMetaObject hud)
        {
            this.languageType = typeof(Runtime.Language);
            this.l = l;
            this.hud = hud;
        }

        public override IMetaObject getSubject() { return this.l; }

        public IMetaObject getL() { return this.l; }
        public IMetaObject getHud() { return this.hud; }

        public void setL(IMetaObject l) { this.l = l; }
        public void setHud(IMetaObject hud) { this.hud = hud; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }

    /// <summary>
    /// Effect that deletes a label from an overlay. The label is [Past], so it exists only before
    /// the operation.
    /// </summary>
    public class LabelDelete : Effect, IOperation
    {
        [Past]
        private IMetaObject l;
        private IMetaObject hud;
        public LabelDelete([Past] IMetaObject l, IMetaObject hud)
        {
            this.languageType = typeof(Runtime.Language);
            this.l = l;
            this.hud = hud;
        }

        public override IMetaObject getSubject() { return this.l; }

        public IMetaObject getL() { return this.l; }
        public IMetaObject getHud() { return this.hud; }

        public void setL(IMetaObject l) { this.l = l; }
        public void setHud(IMetaObject hud) { this.hud = hud; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }

    /// <summary>
    /// Effect that moves a label. The constructor takes only the new coordinates.
    /// </summary>
    public class LabelSetLocation : Effect, IOperation
    {
        private IMetaObject l;
        private IntValue x;
        /// <summary>
        /// oldX and oldY are not set by the constructor and stay null until setOldX and setOldY are
        /// called, so readers must not assume the old position is present.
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

    /// <summary>
    /// Effect that renames a label. oldName stays null until setOldName is called.
    /// </summary>
    public class LabelSetName : Effect, IOperation
    {
        private IMetaObject l;
        private StringValue name;
        private StringValue oldName;
        public LabelSetName(IMetaObject l, StringValue name)
        {
            this.languageType = typeof(Runtime.Language);
            this.l = l;
            this.name = name;
        }

        public override IMetaObject getSubject() { return this.l; }

        public IMetaObject getL() { return this.l; }
        public StringValue getName() { return this.name; }
        public StringValue getOldName() { return this.oldName; }

        public void setL(IMetaObject l) { this.l = l; }
        public void setName(StringValue name) { this.name = name; }
        public void setOldName(StringValue oldName) { this.oldName = oldName; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }

    /// <summary>
    /// Effect that changes a label's displayed text. oldText stays null until setOldText is called.
    /// </summary>
    public class LabelSetText : Effect, IOperation
    {
        private IMetaObject l;
        private StringValue text;
        private StringValue oldText;
        public LabelSetText(IMetaObject l, StringValue text)
        {
            this.languageType = typeof(Runtime.Language);
            this.l = l;
            this.text = text;
        }

        public override IMetaObject getSubject() { return this.l; }

        public IMetaObject getL() { return this.l; }
        public StringValue getText() { return this.text; }
        public StringValue getOldText() { return this.oldText; }

        public void setL(IMetaObject l) { this.l = l; }
        public void setText(StringValue text) { this.text = text; }
        public void setOldText(StringValue oldText) { this.oldText = oldText; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }

    /// <summary>
    /// Effect that shows or hides a label. oldVisible stays null until setOldVisible is called.
    /// </summary>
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

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
