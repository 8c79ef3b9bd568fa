/*
 * Floating preview that follows the mouse while a palette element is dragged. setType records the
 * chosen type and shows the matching child. _Process moves the preview to the cursor each frame,
 * and HUD reads getType on release to decide what to create.
 */
using Godot;

namespace Vie.HUD
{
    public class HUDDragNode : Node2D
    {
        HUDButton button;
        HUDSprite sprite;
        HUDLabel label;

        /// <summary>
        /// Error means no element is selected; HUD ignores drops while this value is held.
        /// </summary>
        HUDElementT selectedNodeType = HUDElementT.Error;

        // Called when the node is added to the scene for the first time.
        // Initialization here
        public override void _Ready()
        {
            KinematicBody2D kb = GetNode<KinematicBody2D>(new NodePath("KinematicBody2D"));
            CollisionShape2D cs = kb.GetNode<CollisionShape2D>(new NodePath("CollisionShape2D"));
            button = cs.GetNode<HUDButton>(new NodePath("Button"));
            sprite = cs.GetNode<HUDSprite>(new NodePath("Sprite"));
            label = cs.GetNode<HUDLabel>(new NodePath("Label"));
        }

        public HUDElementT getType()
        {
            return selectedNodeType;
        }

        public override void _Process(float delta)
        {
            if (Visible)
            {
                // Position only updates while the preview is visible, so a hidden preview keeps
                // its last spot.
                Vector2 p = GetViewport().GetMousePosition();
                Position = p;
            }
        }

        public void setType(HUDElementT t)
        {
            selectedNodeType = t;
            Visible = true;

            // Hide all elements so only one will show
            button.Visible = false;
            sprite.Visible = false;
            label.Visible = false;

            switch (t)
            {
                case HUDElementT.Button:
                    button.Visible = true;
                    break;
                case HUDElementT.Sprite:
                    sprite.Visible = true;
                    break;
                case HUDElementT.Label:
                    label.Visible = true;
                    break;
                // Selecting Error hides the whole preview, after all three children were already
                // hidden above.
                case HUDElementT.Error:
                    Visible = false;
                    break;
            }
        }
    }
}
