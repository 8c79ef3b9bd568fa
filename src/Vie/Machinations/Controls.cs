using Godot;

namespace Vie.Machinations
{
    /// <summary>
    /// Panel listing the mouse and key controls of the tabs, opened and closed by the menu button.
    /// </summary>
    public class Controls : Control
    {
        public override void _Ready()
        {
            Visible = false;
            GetNode<RichTextLabel>("Text").BbcodeText = "[b]Controls[/b]\n"
                + "Mechanics: drag a pool, source, drain or converter from the palette onto the canvas; drag from a node's port to another node to connect them; type an edge's expression and press Enter; select a node to edit it; Backspace or the close button deletes.\n"
                + "UI Design: drag a button, label or sprite onto the canvas, select it to bind it to a node and set its text, image and visibility; Backspace or the close button deletes.\n"
                + "Game: press the buttons to play.";
        }
    }
}
