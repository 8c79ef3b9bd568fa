/*
 * Holds the deletion of an engine as an Effect, with the engine marked [Past]. Besides program, it
 * has an oldProgram slot that only a setter fills. PreMigrator reads this operation's engine and
 * program to queue the teardown pre-effects.
 */
using Delta.LiveMM.RTState.Runtime;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.RTState.Operation
{
    public class MMEngineDelete : Effect , IOperation
    {
        /// <summary>
        /// Marked [Past] and returned by getSubject.
        /// </summary>
        [Past]
        private IMetaObject engine;
        /// <summary>
        /// PreMigrator resolves this reference, not oldProgram, to find the program to detach and
        /// the elements to remove.
        /// </summary>
        private IMetaObject program;
        /// <summary>
        /// Not assigned by the constructor, so it is null until setOldProgram is called.
        /// </summary>
        private IMetaObject oldProgram;

        public MMEngineDelete([Past] IMetaObject engine , IMetaObject program )
        {
            this.languageType = typeof(Language);
            this.engine = engine;
            this.program = program;
        }
        public override IMetaObject getSubject()
        {
            return engine;
        }

        public IMetaObject getEngine() { return engine; }
        public IMetaObject getProgram() { return program; }
        public IMetaObject getOldProgram() { return oldProgram; }
        public void setEngine(IMetaObject engine) { this.engine = engine; }
        public void setProgram(IMetaObject program) { this.program = program; }
        public void setOldProgram(IMetaObject oldProgram) { this.oldProgram = oldProgram; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
