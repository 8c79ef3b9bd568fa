/*
 * Carries one sprite instance creation as an effect: the constructor stores the new instance, its
 * game and its sprite as meta-objects, the getters read them back, and accept passes this object
 * to the visitor's visit for this type.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.Play.Operation
{
    /// <summary>
    /// Records the creation of the game instance of a sprite.
    /// </summary>
    public class SpriteInstanceCreate : Effect, IOperation
    {
        /// <summary>
        /// Marked Future, like the constructor parameter; it is the value getSubject and getSi both
        /// return.
        /// </summary>
        [Future]
        private IMetaObject si;
        private IMetaObject game;
        private IMetaObject sprite;

        public SpriteInstanceCreate([Future] IMetaObject si, IMetaObject game, IMetaObject sprite)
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

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
