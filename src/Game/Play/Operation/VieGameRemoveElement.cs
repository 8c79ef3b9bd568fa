/*
 * Carries, as a trigger, a game and a HUD element removed from it; it only stores the pair, and
 * accept passes this object to the visitor's visit for this type.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.Play.Operation
{
    /// <summary>
    /// A trigger sent when a HUD element is removed; the post-migrator deletes its game instance.
    /// </summary>
    public class VieGameRemoveElement : Trigger, IOperation
    {
        private IMetaObject g;
        private IMetaObject hudElement;

        public VieGameRemoveElement(IMetaObject g, IMetaObject hudElement)
        {
            languageType = typeof(Runtime.Language);
            this.g = g;
            this.hudElement = hudElement;
        }

        /// <summary>
        /// The game, not the HUD element, is the subject of this trigger.
        /// </summary>
        public override IMetaObject getSubject()
        {
            return g;
        }

        public IMetaObject getG()
        {
            return g;
        }

        public IMetaObject getHudElement()
        {
            return hudElement;
        }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
