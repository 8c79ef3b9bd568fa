/*
 * Carries one label instance creation as an effect: the constructor stores the new instance, its
 * game and its label as meta-objects, the getters read them back, and accept passes this object to
 * the visitor's visit for this type.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.Play.Operation
{
    /// <summary>
    /// Records the creation of the game instance of a label.
    /// </summary>
    public class LabelInstanceCreate : Effect, IOperation
    {
        /// <summary>
        /// Marked Future, like the constructor parameter; it is the value getSubject and getLi both
        /// return.
        /// </summary>
        [Future]
        private IMetaObject li;
        private IMetaObject game;
        private IMetaObject label;

        public LabelInstanceCreate([Future] IMetaObject li, IMetaObject game, IMetaObject label)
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

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
