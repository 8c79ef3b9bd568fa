using Godot;

namespace Vie.HUD
{
    /// <summary>
    /// Tool palette of the UI Design tab; each handler sets the element kind that dragging will
    /// create.
    /// </summary>
    public class HUDPalette : Control
    {
        private HUDDragNode dragNode;

        public void setDragNode(HUDDragNode dragNode)
        {
            this.dragNode = dragNode;
        }

        public void OnSelectNone()
        {
            // HUDElementT.Error serves as the no-selection state.
            dragNode.setType(HUDElementT.Error);
        }

        public void OnSelectButton()
        {
            dragNode.setType(HUDElementT.Button);
        }

        public void OnSelectLabel()
        {
            dragNode.setType(HUDElementT.Label);
        }

        public void OnSelectSprite()
        {
            dragNode.setType(HUDElementT.Sprite);
        }
    }
}
