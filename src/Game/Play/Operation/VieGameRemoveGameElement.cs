/*
 * Carries, as an effect, a game, a HUD element and a game element: the same three values, in the
 * same constructor order, that VieGameAddGameElement takes. accept passes this object to the
 * visitor's visit for this type.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.Play.Operation
{
    /// <summary>
    /// Records that the HUD element no longer has a game instance; the counterpart of
    /// VieGameAddGameElement.
    /// </summary>
    public class VieGameRemoveGameElement : Effect, IOperation
    {
        private IMetaObject g;
        private IMetaObject hudElement;
        /// <summary>
        /// The value side of the pair; hudElement is the key side.
        /// </summary>
        private IMetaObject element;

        public VieGameRemoveGameElement(IMetaObject g, IMetaObject hudElement, IMetaObject element)
        {
            languageType = typeof(Runtime.Language);
            this.g = g;
            this.hudElement = hudElement;
            this.element = element;
        }

        /// <summary>
        /// The game g is the subject, as in VieGameAddGameElement.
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

        public IMetaObject getElement()
        {
            return element;
        }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
