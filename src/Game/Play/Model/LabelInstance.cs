using Delta.Model.BaseType;

namespace Delta.Game.Play.Model
{
    /// <summary>
    /// The label of a HUD in play, showing the amount of the pool it is bound to.
    /// </summary>
    public class LabelInstance : GameElement
    {
        [Reference]
        public VieGame game;
        [Reference]
        public Delta.Game.UI.Model.Label label;
        public int amount;

        public override void accept(IVisitor visitor) { visitor.visit(this); }
    }
}
