using Delta.Model.BaseType;

namespace Delta.Game.Play.Model
{
    /// <summary>
    /// The button of a HUD in play. Pressing it triggers the node the button is bound to.
    /// </summary>
    public class ButtonInstance : GameElement
    {
        [Reference]
        public VieGame game;
        [Reference]
        public Delta.Game.UI.Model.Button button;

        public override void accept(IVisitor visitor) { visitor.visit(this); }
    }
}
