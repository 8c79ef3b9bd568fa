using Godot;

namespace Vie.Debug
{
    /// <summary>
    /// Panel about the program, opened and closed by the About button.
    /// </summary>
    public class About : Control
    {
        public override void _Ready()
        {
            Visible = false;
            GetNode<RichTextLabel>("Text").BbcodeText = "[b]Vie[/b]\nA live game-design tool: design the mechanics, place the user interface, and play the game while you edit it.";
        }
    }
}
