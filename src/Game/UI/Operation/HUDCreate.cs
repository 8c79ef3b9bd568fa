using Delta.Game.UI.Model;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Operation
{
    /// <summary>
    /// Operation that brings a new overlay into a program. The overlay is marked [Future] because
    /// it does not exist until this operation has been applied.
    /// </summary>
    public class HUDCreate : Effect, IOperation
    {
        /// <summary>
        /// Marked [Future] to match the constructor parameter, so the created overlay is treated as
        /// a value the operation produces rather than one that already exists.
        /// </summary>
        [Future]
        private IMetaObject hud;
        private IMetaObject program;
        public HUDCreate([Future] IMetaObject hud, IMetaObject program)
        {
            // Every operation in this file records the runtime language type, tying it to the
            // interface language rather than to any other language sharing the same base classes.
            this.languageType = typeof(Runtime.Language);
            this.hud = hud;
            this.program = program;
        }

        /// <summary>
        /// The created overlay, not the program, is reported as the subject, so whatever groups
        /// operations by subject files this one under the new overlay.
        /// </summary>
        public override IMetaObject getSubject() { return this.hud; }

        public IMetaObject getHud() { return this.hud; }
        public IMetaObject getProgram() { return this.program; }

        public void setHud(IMetaObject hud) { this.hud = hud; }
        public void setProgram(IMetaObject program) { this.program = program; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }

    /// <summary>
    /// Operation that removes an overlay from a program. The overlay is marked [Past] because it
    /// exists only before this operation is applied.
    /// </summary>
    public class HUDDelete : Effect, IOperation
    {
        [Past]
        private IMetaObject hud;
        private IMetaObject program;
        /// <summary>
        /// The constructor never sets this field, so it stays null until setOldProgram is called.
        /// Nothing in this class fills it.
        /// </summary>
        private IMetaObject oldProgram;
        public HUDDelete([Past] IMetaObject hud, IMetaObject program)
        {
            this.languageType = typeof(Runtime.Language);
            this.hud = hud;
            this.program = program;
        }

        /// <summary>
        /// The deleted overlay, not the program, is the subject, mirroring HUDCreate so a create
        /// and a delete of the same overlay share one subject.
        /// </summary>
        public override IMetaObject getSubject() { return this.hud; }

        public IMetaObject getHud() { return this.hud; }
        public IMetaObject getProgram() { return this.program; }
        public IMetaObject getOldProgram() { return this.oldProgram; }

        public void setHud(IMetaObject hud) { this.hud = hud; }
        public void setProgram(IMetaObject program) { this.program = program; }
        public void setOldProgram(IMetaObject oldProgram) { this.oldProgram = oldProgram; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }

    /// <summary>
    /// A trigger rather than an effect. It names a single element and no overlay or program, so its
    /// subject is the element itself.
    /// </summary>
    public class HUDElementDelete : Trigger, IOperation
    {
        private IMetaObject e;
        public HUDElementDelete(IMetaObject e)
        {
            this.languageType = typeof(Runtime.Language);
            this.e = e;
        }

        public override IMetaObject getSubject() { return this.e; }

        public IMetaObject getE() { return this.e; }

        public void setE(IMetaObject e) { this.e = e; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }

    /// <summary>
    /// Effect that takes one element out of an overlay. The overlay is the subject, so the change
    /// is grouped with other changes to that overlay.
    /// </summary>
    public class HUDRemoveElement : Effect, IOperation
    {
        private IMetaObject hud;
        private IMetaObject e;
        public HUDRemoveElement(IMetaObject hud, IMetaObject e)
        {
            this.languageType = typeof(Runtime.Language);
            this.hud = hud;
            this.e = e;
        }

        public override IMetaObject getSubject() { return this.hud; }

        public IMetaObject getHud() { return this.hud; }
        public IMetaObject getE() { return this.e; }

        public void setHud(IMetaObject hud) { this.hud = hud; }
        public void setE(IMetaObject e) { this.e = e; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }

    /// <summary>
    /// Effect that removes a game reference from an overlay's games set. The overlay is the
    /// subject.
    /// </summary>
    public class HUDRemoveGame : Effect, IOperation
    {
        private IMetaObject hud;
        private IMetaObject g;
        public HUDRemoveGame(IMetaObject hud, IMetaObject g)
        {
            this.languageType = typeof(Runtime.Language);
            this.hud = hud;
            this.g = g;
        }

        public override IMetaObject getSubject() { return this.hud; }

        public IMetaObject getHud() { return this.hud; }
        public IMetaObject getG() { return this.g; }

        public void setHud(IMetaObject hud) { this.hud = hud; }
        public void setG(IMetaObject g) { this.g = g; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }

    /// <summary>
    /// Trigger that identifies the element to delete by its name string, not by object, within the
    /// given overlay.
    /// </summary>
    public class HUDUpdateDelete : Trigger, IOperation
    {
        private IMetaObject hud;
        private StringValue name;
        /// <summary>
        /// The name is matched against element names. Which element, if any, it resolves to depends
        /// on the overlay's lookup, which returns the first match by type.
        /// </summary>
        public HUDUpdateDelete(IMetaObject hud, StringValue name)
        {
            this.languageType = typeof(Runtime.Language);
            this.hud = hud;
            this.name = name;
        }

        public override IMetaObject getSubject() { return this.hud; }

        public IMetaObject getHud() { return this.hud; }
        public StringValue getName() { return this.name; }

        public void setHud(IMetaObject hud) { this.hud = hud; }
        public void setName(StringValue name) { this.name = name; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }

    /// <summary>
    /// Trigger that asks to move the named element of an overlay to a new position.
    /// </summary>
    public class HUDUpdateLocation : Trigger, IOperation
    {
        private IMetaObject hud;
        private StringValue name;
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

    /// <summary>
    /// Trigger that renames an element of an overlay. oName selects the element and nName is the
    /// name it gets.
    /// </summary>
    public class HUDUpdateName : Trigger, IOperation
    {
        private IMetaObject hud;
        private StringValue oName;
        private StringValue nName;
        /// <summary>
        /// The old name comes first and the new name second. Swapping the arguments would rename
        /// the wrong element or find none.
        /// </summary>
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

    /// <summary>
    /// Trigger that changes the kind of the named element. The kind is passed as an enum value, not
    /// as a type.
    /// </summary>
    public class HUDUpdateType : Trigger, IOperation
    {
        private IMetaObject hud;
        private StringValue name;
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

    /// <summary>
    /// Trigger that changes a timing setting, held as an enum value, for the named element.
    /// </summary>
    public class HUDUpdateWhen : Trigger, IOperation
    {
        private IMetaObject hud;
        private StringValue name;
        private EnumValue when;
        public HUDUpdateWhen(IMetaObject hud, StringValue name, EnumValue when)
        {
            this.languageType = typeof(Runtime.Language);
            this.hud = hud;
            this.name = name;
            this.when = when;
        }

        public override IMetaObject getSubject() { return this.hud; }

        public IMetaObject getHud() { return this.hud; }
        public StringValue getName() { return this.name; }
        public EnumValue getWhen() { return this.when; }

        public void setHud(IMetaObject hud) { this.hud = hud; }
        public void setName(StringValue name) { this.name = name; }
        public void setWhen(EnumValue when) { this.when = when; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
