/*
 * Carries one label instance deletion as an effect: the constructor stores the deleted instance,
 * its game and its label, while oldGame and oldLabel stay null until their setters run. accept
 * passes this object to the visitor's visit for this type.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.Play.Operation
{
    /// <summary>
    /// Records the deletion of a label instance. oldGame and oldLabel are set only through their
    /// setters.
    /// </summary>
    public class LabelInstanceDelete : Effect, IOperation
    {
        /// <summary>
        /// Marked Past, like the constructor parameter; getSubject and getLi both return it.
        /// </summary>
        [Past]
        private IMetaObject li;
        private IMetaObject game;
        private IMetaObject label;
        /// <summary>
        /// Left null by the constructor; only setOldGame assigns it, and only setOldLabel assigns
        /// oldLabel.
        /// </summary>
        private IMetaObject oldGame;
        private IMetaObject oldLabel;

        public LabelInstanceDelete([Past] IMetaObject li, IMetaObject game, IMetaObject label)
        {
            languageType = typeof(Runtime.Language);
            this.li = li;
            this.game = game;
            this.label = label;
        }

        public override IMetaObject getSubject()
        {
            return li;
        }

        public IMetaObject getLi()
        {
            return li;
        }

        public IMetaObject getGame()
        {
            return game;
        }

        public IMetaObject getLabel()
        {
            return label;
        }

        public void setOldGame(IMetaObject oldGame)
        {
            this.oldGame = oldGame;
        }

        public void setOldLabel(IMetaObject oldLabel)
        {
            this.oldLabel = oldLabel;
        }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
