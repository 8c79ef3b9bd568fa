// Stand-in for the Godot engine running the main scene, not Godot itself: it builds the scene
// tree, adds Vie.Main as the main scene and turns each input line into one user action, followed
// by one frame. It adds no behaviour of the program's own.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Godot;

namespace GodotHost
{
    public class Host
    {
        private const float Frame = 1f / 60;
        private readonly SceneTree tree;
        private readonly TextWriter output;

        public Host(TextWriter output)
        {
            this.output = output;
            tree = new SceneTree(new Vector2(1280, 720));
            tree.Root.AddChild(new Vie.Main { Name = "Main" });
            tree.frame(Frame);
        }

        public SceneTree getTree()
        {
            return tree;
        }

        /// <summary>
        /// One action: "PATH METHOD [ARG...]", "click X Y", "wait SECONDS", "tree [PATH]" or
        /// "quit". METHOD is a signal handler (On..., on...) or a property setter (set_...); an
        /// argument in double quotes may hold spaces. Returns false after quit.
        /// </summary>
        public bool run(string line)
        {
            string[] words = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
            if (words.Length == 0)
                return true;
            switch (words[0])
            {
                case "quit":
                    tree.quit();
                    return false;
                case "wait":
                    for (float t = float.Parse(words[1]); t > 0; t -= Frame)
                        tree.frame(Frame);
                    return true;
                case "tree":
                    print(words.Length > 1 ? tree.Root.GetNode(words[1]) : tree.Root, 0);
                    break;
                case "click":
                    tree.Root.MousePosition = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
                    tree.input(new InputEventMouseButton { ButtonIndex = (int) ButtonList.Left, Pressed = true, Position = tree.Root.MousePosition });
                    tree.input(new InputEventMouseButton { ButtonIndex = (int) ButtonList.Left, Pressed = false, Position = tree.Root.MousePosition });
                    break;
                default:
                    Node node = tree.Root.GetNode(words[0]);
                    if (node == null)
                        output.WriteLine("No node " + words[0]);
                    else if (!words[1].StartsWith("on", StringComparison.OrdinalIgnoreCase) && !words[1].StartsWith("set_"))
                        output.WriteLine("Not a user action: " + words[1]);
                    else
                        node.Call(words[1], words.Skip(2).Cast<object>().ToArray());
                    break;
            }
            tree.frame(Frame);
            return true;
        }

        private void print(Node node, int depth)
        {
            string shown = node switch
            {
                GraphNode g => g.Title,
                Godot.Button b => b.Text,
                LineEdit l => l.Text,
                RichTextLabel r => r.BbcodeText,
                _ => null,
            };
            string visible = node is CanvasItem c && !c.Visible ? " hidden" : "";
            output.WriteLine(new string(' ', depth * 2) + node.Name + " [" + node.GetType().Name + "]" + visible + (shown != null ? ": " + shown.Replace("\n", "\\n") : ""));
            foreach (Node child in node.GetChildren())
                print(child, depth + 1);
        }

        public static void Main(string[] args)
        {
            Host host = new Host(Console.Out);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try
                {
                    if (!host.run(line))
                        break;
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e.InnerException?.Message ?? e.Message);
                }
            }
        }
    }
}
