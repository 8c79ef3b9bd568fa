/*
 * Records the creation of a button instance as an Effect operation holding three meta objects: the
 * new instance, the game it joins and the UI button it shows. Visitors dispatch on it through
 * accept. In the runtime, PostMigrator turns it into a VieGameAddGameElement post-effect, and
 * Notifier tells the listeners of the matching game.
 */
using Delta.Game.UI;
using Delta.LiveMM.RTState.Model;
using Delta.LiveMM.RTState.Operation;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;


namespace Delta.Game.Play.Operation
{
    public class ButtonInstanceCreate : Effect, IOperation
    {

        [Future]
        private IMetaObject bi;
        private IMetaObject game;
        private IMetaObject button;
        
        public ButtonInstanceCreate([Future] IMetaObject bi, IMetaObject game, IMetaObject button)
        {
            // Tags the operation with the runtime language type, as every operation shown here
            // does.
            languageType = typeof(Runtime.Language);
            this.bi = bi;
            this.game = game;
            this.button = button;
        }

        public override IMetaObject getSubject()
        {
            return bi;
        }
        
        public IMetaObject getBi()
        {
            return bi;
        }
        public IMetaObject getGame()
        {
            return game;
        }
        public IMetaObject getButton()
        {
            return button;
        }
        
        public void setBi(IMetaObject bi)
        {
            this.bi = bi;
        }
        
        public void setGame(IMetaObject game)
        {
            this.game = game;
        }
        
        public void setButton(IMetaObject button)
        {
            this.button = button;
        }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }

    }
}
