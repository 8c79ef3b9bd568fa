/*
 * Carries one sprite instance deletion as an effect: the constructor stores the deleted instance,
 * its game and its sprite, while oldGame and oldSprite stay null until their setters run. accept
 * passes this object to the visitor's visit for this type.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.Play.Operation
{
    /// <summary>
    /// Records the deletion of a sprite instance. oldGame and oldSprite are set only through their
    /// setters.
    /// </summary>
    public class SpriteInstanceDelete : Effect, IOperation
    {
        /// <summary>
        /// Marked Past, like the constructor parameter; getSubject and getSi both return it.
        /// </summary>
        [Past]
        private IMetaObject si;
        private IMetaObject game;
        private IMetaObject sprite;
        /// <summary>
        /// Left null by the constructor; only setOldGame assigns it, and only setOldSprite assigns
        /// oldSprite.
        /// </summary>
        private IMetaObject oldGame;
        private IMetaObject oldSprite;

        public SpriteInstanceDelete([Past] IMetaObject si, IMetaObject game, IMetaObject sprite)
        {
            languageType = typeof(Runtime.Language);
            this.si = si;
            this.game = game;
            this.sprite = sprite;
        }

        public override IMetaObject getSubject()
        {
            return si;
        }

        public IMetaObject getSi()
        {
            return si;
        }

        public IMetaObject getGame()
        {
            return game;
        }

        public IMetaObject getSprite()
        {
            return sprite;
        }

        public void setOldGame(IMetaObject oldGame)
        {
            this.oldGame = oldGame;
        }

        public void setOldSprite(IMetaObject oldSprite)
        {
            this.oldSprite = oldSprite;
        }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
