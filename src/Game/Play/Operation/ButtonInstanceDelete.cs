/*
 * Records the deletion of a button instance as an Effect operation naming the instance, its game
 * and its UI button. PreMigrator adds a VieGameRemoveGameElement pre-effect built from these three
 * meta objects, and Notifier calls onDelete on listeners bound to the instance. The old game and
 * old button slots are filled only through their setters.
 */
using Delta.Game.UI;
using Delta.LiveMM.RTState.Model;
using Delta.LiveMM.RTState.Operation;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;


namespace Delta.Game.Play.Operation
{
    public class ButtonInstanceDelete : Effect, IOperation
    {

        [Past]
        private IMetaObject bi;
        /// <summary>
        /// The constructor does not set oldGame or oldButton, so they stay null until setOldGame or
        /// setOldButton is called.
        /// </summary>
        private IMetaObject game, oldGame;
        private IMetaObject button, oldButton;
        
        public ButtonInstanceDelete([Past] IMetaObject bi, IMetaObject game, IMetaObject button)
        {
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
        public IMetaObject getOldGame()
        {
            return oldGame;
        }
        public IMetaObject getButton()
        {
            return button;
        }
        
        public IMetaObject getOldButton()
        {
            return oldButton;
        }
        
        public void setBi(IMetaObject bi)
        {
            this.bi = bi;
        }
        
        public void setGame(IMetaObject game)
        {
            this.game = game;
        }
        
        public void setOldGame(IMetaObject oldGame)
        {
            this.oldGame = oldGame;
        }
        
        public void setButton(IMetaObject button)
        {
            this.button = button;
        }
        
        public void setOldButton(IMetaObject oldButton)
        {
            this.oldButton = oldButton;
        }

        /// <summary>
        /// Double dispatch: the visitor's overload for ButtonInstanceDelete runs.
        /// </summary>
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
