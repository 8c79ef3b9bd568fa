/*
 * Holds the removal of a game from an engine as an Effect. It stores the two references and sets
 * languageType to Language. getSubject reports the engine, and accept routes the object to the
 * matching visitor overload.
 */
using Delta.LiveMM.RTState.Runtime;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.RTState.Operation
{
    public class MMEngineRemoveGame : Effect , IOperation
    {
        private IMetaObject engine;
        private IMetaObject game;

        public MMEngineRemoveGame(IMetaObject engine , IMetaObject game )
        {
            this.languageType = typeof(Language);
            this.engine = engine;
            this.game = game;
        }
        /// <summary>
        /// The engine, not the game, is the subject.
        /// </summary>
        public override IMetaObject getSubject()
        {
            return engine;
        }

        public IMetaObject getEngine() { return engine; }
        public IMetaObject getGame() { return game; }
        public void setEngine(IMetaObject engine) { this.engine = engine; }
        public void setGame(IMetaObject game) { this.game = game; }

        /// <summary>
        /// Resolves to visit(MMEngineRemoveGame), which PreMigrator leaves empty.
        /// </summary>
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
