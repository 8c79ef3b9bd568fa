using Godot;

namespace Vie.Machinations
{
    /// <summary>
    /// Preview that follows the mouse while a palette node is dragged. A type of Error means idle.
    /// </summary>
    public class DragNode : Node2D
    {
        NodeT selectedNodeType = NodeT.Error;

        public NodeT getType()
        {
            return selectedNodeType;
        }

        public override void _Process(float delta)
        {
            // Tracks the mouse only while shown.
            if (Visible)
                Position = GetViewport().GetMousePosition();
        }

        public void setType(NodeT t)
        {
            selectedNodeType = t;
            Visible = t != NodeT.Error;
        }
    }
}
