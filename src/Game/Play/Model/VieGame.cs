using Delta.Game.UI.Model;
using Delta.LiveMM.RTState.Model;
using Delta.Model.BaseType;

namespace Delta.Game.Play.Model
{
    /// <summary>
    /// A game: the HUD played on an engine state. It owns the map from each HUD element to its
    /// instance, and links to the HUD and the engine by reference only.
    /// </summary>
    public class VieGame : IPatchable, INode
    {
        [Reference]
        private IMetaObject metaObject;
        public Map<HUDElement, GameElement> elements;
        [Reference]
        public HUD hud;
        [Reference]
        public MMEngine engine;

        public Map<HUDElement, GameElement> getElements() { return elements; }
        public IMetaObject getMetaObject() { return this.metaObject; }
        public void setMetaObject(IMetaObject metaObject) { this.metaObject = metaObject; }
        public void accept(IVisitor visitor) { visitor.visit(this); }
    }
}
