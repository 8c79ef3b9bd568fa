using Godot;

namespace Vie.Debug
{
    /// <summary>
    /// Licence panel shown until the licence is accepted. The acceptance is kept in a file in the
    /// user data folder; accepting records it, hides the panel and starts the program.
    /// </summary>
    public class License : Control
    {
        private static string acceptedFile()
        {
            return System.IO.Path.Combine(OS.GetUserDataDir(), "license_accepted");
        }

        public override void _Ready()
        {
            GetNode<RichTextLabel>("Text").BbcodeText = "[b]License[/b]\nThis program is provided as is, without warranty of any kind. Press Accept to agree and start.";
        }

        public bool isAccepted()
        {
            return System.IO.File.Exists(acceptedFile());
        }

        public void OnAcceptPressed()
        {
            if (isAccepted())
                return;
            System.IO.File.WriteAllText(acceptedFile(), System.DateTime.Now.ToString("o"));
            Visible = false;
            GetParent<Main>().startup();
        }
    }
}
