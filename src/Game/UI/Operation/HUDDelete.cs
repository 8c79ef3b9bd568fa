/*
 * Carries one HUD deletion as an effect: the deleted HUD and its program are set in the
 * constructor, oldProgram only through its setter, and every field has a public getter and setter,
 * so all three can be replaced after construction. accept passes this object to the visitor's
 * visit for this type.
 */
using Delta.Game.UI.Model;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Operation
{
    public class HUDDelete : Effect, IOperation
    {
        /// <summary>
        /// Marked Past, like the constructor parameter; it is the subject.
        /// </summary>
        [Past]
        private IMetaObject hud;
        private IMetaObject program;
        private IMetaObject oldProgram;
        public HUDDelete([Past] IMetaObject hud, IMetaObject program)
        {
            this.languageType = typeof(Runtime.Language);
            this.hud = hud;
            this.program = program;
        }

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
}
