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
            // Every operation of this language records the runtime language type, tying it to the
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
}
