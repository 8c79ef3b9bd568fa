/*
 * Holds the creation of an engine for a program as an Effect. The engine reference is marked
 * [Future] and is the subject. The program reference is stored alongside it, and accept routes the
 * object to the visitor.
 */
using Delta.LiveMM.RTState.Runtime;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.RTState.Operation
{
    public class MMEngineCreate : Effect , IOperation
    {
        /// <summary>
        /// Marked [Future], like its constructor parameter; getSubject returns it.
        /// </summary>
        [Future]
        private IMetaObject engine;
        private IMetaObject program;

        public MMEngineCreate([Future] IMetaObject engine , IMetaObject program )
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
        public void setEngine(IMetaObject engine) { this.engine = engine; }
        public void setProgram(IMetaObject program) { this.program = program; }

        /// <summary>
        /// Resolves to visit(MMEngineCreate), which PreMigrator leaves empty.
        /// </summary>
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
