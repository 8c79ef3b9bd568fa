/*
 * Drives the whole application as a user would. Each test builds a Host over a new scene, sends it
 * action lines that name signal handlers by node path, clicks and waits, and then inspects scene
 * nodes, the engine and the design. Every test accepts the licence, most of them first, and that
 * creates the engine and the Mechanics, HUD and Game tabs. Designs are then built by dropping
 * palette nodes, editing them in the editors and connecting them. Host messages collect in output,
 * while the program's own log is read from the Output panel.
 */
using System;
using System.Linq;
using Delta.Game.Play.Model;
using Delta.LiveMM.Diagram.Model;
using Delta.REPL.Operation;
using Delta.Model.QualifiedName;
using Godot;
using Node = Delta.LiveMM.Diagram.Model.Node;
using GodotHost;
using Vie;
using Xunit;
using StringWriter = System.IO.StringWriter;

namespace App.Tests
{
    /// <summary>
    /// The jobs of the program, each from the start as the host sets it going, behind the licence.
    /// The scene tree is process-wide, so these tests run one after another.
    /// </summary>
    public class UITests
    {
        private readonly StringWriter output = new StringWriter();
        private readonly Host host;

        public UITests()
        {
            // Every test gets its own user-data directory name, set in the environment before the
            // host builds the scene, so no two tests share one.
            string data = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "vie-test-" + Guid.NewGuid());
            Environment.SetEnvironmentVariable("GODOT_USER_DATA", data);
            host = new Host(output);
        }

        private void run(params string[] lines)
        {
            // The return value is dropped; each line runs one action followed by one frame of 1/60
            // s.
            foreach (string line in lines)
                host.run(line);
        }

        private T node<T>(string path) where T : class
        {
            // Gives null for a missing path, which the deletion checks rely on.
            return host.getTree().Root.GetNodeOrNull<T>(path);
        }

        private Main main { get { return node<Main>("Main"); } }
        /// <summary>
        /// The program's own log lines, such as load and error reports, as the Output panel holds
        /// them.
        /// </summary>
        private string log { get { return node<Vie.Debug.Output>("Main/Output").getLog(); } }
        /// <summary>
        /// Yields null while the engine has no REPL language; otherwise it asks the Mechanics tab,
        /// so it follows whatever design that tab currently shows.
        /// </summary>
        private Program program { get { return main.getEngine().getReplLanguage() == null ? null : node<Vie.Machinations.Mechanics>("Main/Tabs/Mechanics").getProgram(); } }

        private void start()
        {
            // Accepting the licence is what creates the engine and the tabs.
            run("Main/License OnAcceptPressed");
        }

        private void drop(string kind, int x, int y)
        {
            // Selecting a palette kind and then clicking places one node of that kind; dropped
            // nodes are named node1, node2 and so on, in drop order.
            run("Main/Tabs/Mechanics/Palette OnSelect" + kind, "click " + x + " " + y);
        }

        [Fact]
        public void TheLicenceComesFirstThenTheTabsAreBuilt()
        {
            Assert.True(node<Vie.Debug.License>("Main/License").Visible);
            // Until the licence is accepted there is no engine and no Mechanics tab.
            Assert.Null(main.getEngine());
            Assert.Null(node<TabContainer>("Main/Tabs").GetNodeOrNull<Godot.Node>("Mechanics"));
            // startup starts with neither on nor set_, so the host refuses it and nothing starts.
            run("Main startup");
            Assert.Contains("Not a user action: startup", output.ToString());
            Assert.Null(main.getEngine());
            start();
            Assert.False(node<Vie.Debug.License>("Main/License").Visible);
            var tabs = node<TabContainer>("Main/Tabs");
            Assert.Equal(new[] { "Mechanics", "HUD", "Game" }, tabs.GetChildren().Cast<Godot.Node>().Select(n => n.Name));
            Assert.Equal("  UI Design  ", tabs.GetTabTitle(1));
        }

        [Fact]
        public void PanelsOpenAndCloseAndTheWindowLaysOutTheTabs()
        {
            start();
            var controls = node<Vie.Machinations.Controls>("Main/Controls");
            var about = node<Vie.Debug.About>("Main/About");
            // Opening one panel closes the other, and selecting a tab closes the About panel.
            run("Main onMenuButtonPressed");
            Assert.True(controls.Visible);
            run("Main onAboutButtonPressed");
            Assert.True(about.Visible);
            Assert.False(controls.Visible);
            run("Main onTabsTabSelected 1");
            Assert.False(about.Visible);
            // No action line or frame follows the resize, so the graph height of 542 comes from
            // the size change itself.
            host.getTree().Root.Size = new Vector2(1000, 600);
            Assert.Equal(542, node<GraphEdit>("Main/Tabs/Mechanics/GraphEdit").RectSize.y);
        }

        [Fact]
        public void NodesDroppedFromThePaletteAppearAndAreEdited()
        {
            start();
            drop("Pool", 400, 300);
            drop("Source", 200, 300);
            drop("Drain", 600, 300);
            drop("Converter", 300, 500);
            var graph = node<GraphEdit>("Main/Tabs/Mechanics/GraphEdit");
            // The four MachNodes appear in drop order, so index 3 is the converter, which starts
            // with How.All.
            var nodes = graph.GetChildren().OfType<MachNode>().ToList();
            Assert.Equal(4, nodes.Count);
            Assert.All(nodes, n => Assert.True(n.Visible));
            Assert.Equal(new[] { NodeT.Pool, NodeT.Source, NodeT.Drain, NodeT.Converter }, nodes.Select(n => n.getNode().t));
            Assert.Equal(How.All, nodes[3].getNode().how);
            Assert.Equal(nodes[0].getNode().name, nodes[0].Title);
            Assert.Equal(new Vector2(330, 154), nodes[0].Offset);

            // node1 is the first drop, the pool. The second rename is refused because pool is a
            // keyword, and the non-numeric max x is logged as a bad number.
            run("Main/Tabs/Mechanics OnNodeSelected Main/Tabs/Mechanics/GraphEdit/node1",
                "Main/Tabs/Mechanics/NodeEditor OnNameTextEntered Gold",
                "Main/Tabs/Mechanics/NodeEditor OnNameTextEntered pool",
                "Main/Tabs/Mechanics/NodeEditor OnSelectWhen 1",
                "Main/Tabs/Mechanics/NodeEditor OnSelectAct 1",
                "Main/Tabs/Mechanics/NodeEditor OnSelectHow 1",
                "Main/Tabs/Mechanics/NodeEditor OnAtTextChanged 5",
                "Main/Tabs/Mechanics/NodeEditor OnMaxTextChanged 0",
                "Main/Tabs/Mechanics/NodeEditor OnMaxTextChanged x");
            Node gold = nodes[0].getNode();
            Assert.Equal("Gold", gold.name);
            Assert.Equal("Gold", nodes[0].Title);
            Assert.Contains("Bad name 'pool'", log);
            Assert.Contains("Bad number", log);
            // The option indexes sent above map to When.Auto, Act.Push and How.All, and the at
            // value of 5 shows on the node's Amount label.
            Assert.Equal((When.Auto, Act.Push, How.All), (gold.when, gold.act, gold.how));
            Assert.Equal(5, ((PoolBehavior) gold.behavior).at);
            Assert.Equal("5", node<RichTextLabel>("Main/Tabs/Mechanics/GraphEdit/node1/Amount").BbcodeText);
            // Index 3 makes the node a drain, which shows no amount.
            run("Main/Tabs/Mechanics/NodeEditor OnSelectNodeType 3");
            Assert.Equal(NodeT.Drain, gold.t);
            Assert.Equal("", node<RichTextLabel>("Main/Tabs/Mechanics/GraphEdit/node1/Amount").BbcodeText);
        }

        [Fact]
        public void EdgesAreConnectedTypedAndDisconnected()
        {
            start();
            drop("Source", 200, 300);
            drop("Pool", 400, 300);
            var graph = node<GraphEdit>("Main/Tabs/Mechanics/GraphEdit");
            // Connecting port 0 of node1 to port 0 of node2 creates the edge view edge1.
            run("Main/Tabs/Mechanics OnConnectionRequest node1 0 node2 0");
            var edge = node<MachEdge>("Main/Tabs/Mechanics/GraphEdit/edge1");
            Assert.Single(graph.Connections);
            // The typed text decides the edge type: a number gives a flow, * a trigger and a
            // comparison a condition. A broken expression or an unknown name gives an error, and
            // the label's font is then set to colour D2042D.
            run("Main/Tabs/Mechanics/GraphEdit/edge1 OnTextEntered 2");
            Assert.Equal(EdgeT.Flow, edge.getEdge().t);
            run("Main/Tabs/Mechanics/GraphEdit/edge1 OnTextEntered *");
            Assert.Equal(EdgeT.Trigger, edge.getEdge().t);
            run("Main/Tabs/Mechanics/GraphEdit/edge1 OnTextEntered 1<2");
            Assert.Equal(EdgeT.Condition, edge.getEdge().t);
            run("Main/Tabs/Mechanics/GraphEdit/edge1 OnTextEntered 2+");
            Assert.Equal(EdgeT.Error, edge.getEdge().t);
            Assert.Equal("D2042D", node<LineEdit>("Main/Tabs/Mechanics/GraphEdit/edge1/Label").ColorOverrides["font_color"].ToHtml().ToUpper());
            run("Main/Tabs/Mechanics/GraphEdit/edge1 OnTextEntered nowhere");
            Assert.Equal(EdgeT.Error, edge.getEdge().t);
            run("Main/Tabs/Mechanics/GraphEdit/edge1 OnTextEntered 3");
            // Disconnecting removes both the graph connection and the edge1 view.
            run("Main/Tabs/Mechanics OnDisconnectionRequest node1 0 node2 0");
            Assert.Empty(graph.Connections);
            Assert.Null(node<MachEdge>("Main/Tabs/Mechanics/GraphEdit/edge1"));
        }

        [Fact]
        public void NodesAndEdgesAreMovedAndDeleted()
        {
            start();
            drop("Source", 200, 300);
            drop("Pool", 400, 300);
            drop("Pool", 500, 500);
            run("Main/Tabs/Mechanics OnConnectionRequest node1 0 node2 0");
            // Dragging a node updates both the design's x and y and the view offset; dragging the
            // edge's view moves only its offset.
            run("Main/Tabs/Mechanics/GraphEdit/node1 OnNodeDragged 0,0 40,60");
            Assert.Equal((40, 60), (program.getNode(node<MachNode>("Main/Tabs/Mechanics/GraphEdit/node1").getNode().name).x, node<MachNode>("Main/Tabs/Mechanics/GraphEdit/node1").getNode().y));
            Assert.Equal(new Vector2(40, 60), node<MachNode>("Main/Tabs/Mechanics/GraphEdit/node1").Offset);
            run("Main/Tabs/Mechanics/GraphEdit/edge1 OnNodeDragged 0,0 7,8");
            Assert.Equal(new Vector2(7, 8), node<MachEdge>("Main/Tabs/Mechanics/GraphEdit/edge1").Offset);
            run("Main/Tabs/Mechanics/GraphEdit/edge1 OnCloseRequest");
            Assert.Null(node<MachEdge>("Main/Tabs/Mechanics/GraphEdit/edge1"));
            run("Main/Tabs/Mechanics/GraphEdit/node3 OnCloseRequest");
            Assert.Null(node<MachNode>("Main/Tabs/Mechanics/GraphEdit/node3"));
            // A released key event sent to the tab deletes nothing, while the same key sent as a
            // host action line deletes the selected node1.
            node<MachNode>("Main/Tabs/Mechanics/GraphEdit/node1").Selected = true;
            node<Vie.Machinations.Mechanics>("Main/Tabs/Mechanics").OnInput(new InputEventKey { Scancode = 16777220, Pressed = false });
            Assert.NotNull(node<MachNode>("Main/Tabs/Mechanics/GraphEdit/node1"));
            run("Main/Tabs/Mechanics OnInput key:16777220");
            Assert.Null(node<MachNode>("Main/Tabs/Mechanics/GraphEdit/node1"));
            // node1 and node3 are gone, so of the three drops only node2 is still visible in the
            // design.
            Assert.Single(program.elements.OfType<Node>(), n => n.visible);
        }

        [Fact]
        public void UIElementsArePlacedBoundEditedMovedAndDeleted()
        {
            start();
            drop("Source", 200, 300);
            run("Main/Tabs/Mechanics OnNodeSelected Main/Tabs/Mechanics/GraphEdit/node1",
                "Main/Tabs/Mechanics/NodeEditor OnSelectWhen 2");
            drop("Pool", 400, 300);
            var graph = node<GraphEdit>("Main/Tabs/HUD/GraphEdit");
            // before skips the children the HUD graph already has, so only the three elements
            // placed here are taken, in placement order.
            int before = graph.GetChildren().Count;
            foreach (string kind in new[] { "Button", "Label", "Sprite" })
                run("Main/Tabs/HUD/HUDPalette OnSelect" + kind, "click 300 400");
            var elements = graph.GetChildren().Cast<Godot.Node>().Skip(before).ToList();
            Assert.Equal(3, elements.Count);
            var button = (Vie.HUD.HUDButton) elements[0];
            var label = (Vie.HUD.HUDLabel) elements[1];
            var sprite = (Vie.HUD.HUDSprite) elements[2];
            // Binding option 0 ties the label to the pool; the label's text, visibility and
            // position are then edited.
            run("Main/Tabs/HUD OnNodeSelected " + "Main/Tabs/HUD/GraphEdit/" + label.Name,
                "Main/Tabs/HUD/HUDEditor OnNodeSelected 0",
                "Main/Tabs/HUD/HUDEditor OnTextEntered Gold",
                "Main/Tabs/HUD/HUDEditor OnVisibleToggled false",
                "Main/Tabs/HUD/GraphEdit/" + label.Name + " OnNodeDragged 0,0 9,9");
            Assert.Equal(NodeT.Pool, program.getNode(label.getLabel().name).t);
            Assert.Equal("Gold", label.getLabel().text);
            Assert.False(label.getLabel().visible);
            Assert.Equal(new Vector2(9, 9), label.Offset);
            run("Main/Tabs/HUD OnNodeSelected " + "Main/Tabs/HUD/GraphEdit/" + sprite.Name,
                "Main/Tabs/HUD/HUDEditor OnImageSelected 1");
            Assert.NotEqual("", sprite.getSprite().image);
            // The button's text shows both on its HUD view and on a matching button in the Game
            // tab.
            run("Main/Tabs/HUD OnNodeSelected " + "Main/Tabs/HUD/GraphEdit/" + button.Name,
                "Main/Tabs/HUD/HUDEditor OnNodeSelected 0",
                "Main/Tabs/HUD/HUDEditor OnTextEntered Go");
            Assert.Equal("Go", node<Godot.Button>("Main/Tabs/HUD/GraphEdit/" + button.Name + "/Button").Text);
            Assert.Contains(node<TabContainer>("Main/Tabs").GetNode("Game").GetChildren().OfType<Vie.Play.GameButton>(), b => b.Text == "Go");
            run("Main/Tabs/HUD/GraphEdit/" + sprite.Name + " OnCloseRequest");
            Assert.DoesNotContain(sprite, graph.GetChildren());
            // A released Backspace on the HUD tab leaves the selected label in place.
            label.Selected = true;
            node<Vie.HUD.HUD>("Main/Tabs/HUD").OnInput(new InputEventKey { Scancode = (uint) KeyList.Backspace, Pressed = false });
            Assert.False(label.IsQueuedForDeletion());
        }

        [Fact]
        public void PressingAButtonRunsTheSimulation()
        {
            start();
            // When option 2 and Act option 1 make the source one the player presses, and the edge
            // then pushes 3 into the pool per press.
            run("Main/Tabs/Mechanics/Palette OnSelectSource", "click 200 300",
                "Main/Tabs/Mechanics OnNodeSelected Main/Tabs/Mechanics/GraphEdit/node1",
                "Main/Tabs/Mechanics/NodeEditor OnSelectWhen 2",
                "Main/Tabs/Mechanics/NodeEditor OnSelectAct 1");
            drop("Pool", 400, 300);
            string pool = node<MachNode>("Main/Tabs/Mechanics/GraphEdit/node2").getNode().name;
            run("Main/Tabs/Mechanics OnConnectionRequest node1 0 node2 0",
                "Main/Tabs/Mechanics/GraphEdit/edge1 OnTextEntered 3");
            var game = node<TabContainer>("Main/Tabs").GetNode("Game");
            var press = game.GetChildren().OfType<Vie.Play.GameButton>().First();
            // The press moves 3 into the pool, marks the source node with the Breakpoint overlay
            // and updates a game label.
            run("Main/Tabs/Game/" + press.Name + " OnButtonPressed");
            Assert.Equal("3", node<RichTextLabel>("Main/Tabs/Mechanics/GraphEdit/node2/Amount").BbcodeText);
            Assert.Equal(GraphNode.OverlayEnum.Breakpoint, node<MachNode>("Main/Tabs/Mechanics/GraphEdit/node1").Overlay);
            Assert.Contains(game.GetChildren().OfType<Vie.Play.GameLabel>(), l => l.BbcodeText.Contains(": 3"));
            // Waiting 1.2 s runs about 72 frames of 1/60 s, after which the overlay is back to
            // Disabled and the Mechanics tab holds no Timer.
            run("wait 1.2");
            Assert.Equal(GraphNode.OverlayEnum.Disabled, node<MachNode>("Main/Tabs/Mechanics/GraphEdit/node1").Overlay);
            Assert.Empty(node<Vie.Machinations.Mechanics>("Main/Tabs/Mechanics").GetChildren().OfType<Timer>());
            var hudButton = node<GraphEdit>("Main/Tabs/HUD/GraphEdit").GetChildren().OfType<Vie.HUD.HUDButton>().First();
            // The HUD's button fires the same source, so the pool reaches 6 and the State view
            // lists it.
            run("Main/Tabs/HUD/GraphEdit/" + hudButton.Name + " OnButtonPressed");
            Assert.Equal("6", node<RichTextLabel>("Main/Tabs/Mechanics/GraphEdit/node2/Amount").BbcodeText);
            Assert.Contains(pool + " = 6", node<RichTextLabel>("Main/Output/State").BbcodeText);
        }

        [Fact]
        public void ReconstructRebuildsTheDesignAndItsViewsFromTheHistory()
        {
            start();
            run("Main/Tabs/Mechanics/Palette OnSelectSource", "click 200 300",
                "Main/Tabs/Mechanics OnNodeSelected Main/Tabs/Mechanics/GraphEdit/node1",
                "Main/Tabs/Mechanics/NodeEditor OnSelectWhen 2",
                "Main/Tabs/Mechanics/NodeEditor OnSelectAct 1");
            drop("Pool", 400, 300);
            run("Main/Tabs/Mechanics OnConnectionRequest node1 0 node2 0",
                "Main/Tabs/Mechanics/GraphEdit/edge1 OnTextEntered 3",
                "Main/Tabs/Game/GameButton OnButtonPressed");
            var engine = main.getEngine();
            engine.schedule(new Declaration(new Field("x")));
            string[] views = { "Program", "State", "UserInterface" };
            var texts = views.Select(v => node<RichTextLabel>("Main/Output/" + v).BbcodeText).ToList();
            var mechanics = node<Vie.Machinations.Mechanics>("Main/Tabs/Mechanics");
            // Reconstruct replaces the Mechanics tab with a new instance, yet the three views
            // print the same text, the game label keeps 3, x is still declared and a further press
            // gives 6.
            engine.schedule(new Reconstruct());
            Assert.NotSame(mechanics, node<Vie.Machinations.Mechanics>("Main/Tabs/Mechanics"));
            Assert.Equal(texts, views.Select(v => node<RichTextLabel>("Main/Output/" + v).BbcodeText));
            Assert.Equal("[center]Vie : 3[/center]", node<RichTextLabel>("Main/Tabs/Game/GameLabel").BbcodeText);
            Assert.True(engine.getReplLanguage().getSymbolTable().getObject<Delta.REPL.Model.SymbolTable>().contains("x"));
            run("Main/Tabs/Game/GameButton OnButtonPressed");
            Assert.Equal("6", node<RichTextLabel>("Main/Tabs/Mechanics/GraphEdit/node2/Amount").BbcodeText);
        }

        [Fact]
        public void AProgramTextLoadsAndSavesAndReportsSyntaxErrors()
        {
            start();
            string text = "user push source Kom @(10, 20)\npool Gold at 2 @(200, 20)\ne : Kom -1-> Gold\n";
            // The text, positions included, loads into two nodes and comes back unchanged from
            // getProgram.
            main.loadProgram("game.mm", text);
            Assert.Equal(text, main.getProgram());
            Assert.Equal(2, node<GraphEdit>("Main/Tabs/Mechanics/GraphEdit").GetChildren().OfType<MachNode>().Count());
            Assert.Contains("Loaded: game.mm", log);
            main.loadProgram("bad.mm", "pool Gold\npool pool\n");
            Assert.Contains("Syntax Error: ", log);
            Assert.Contains("on line 2 col 6", log);
        }

        [Fact]
        public void UndoHelpAndPrintShowInTheViewsAndTheOutput()
        {
            start();
            drop("Pool", 400, 300);
            var engine = main.getEngine();
            // The drop is a create and then a move.
            engine.schedule(new Undo());
            // After both undos the node view and the Program view are empty.
            engine.schedule(new Undo());
            Assert.Null(node<MachNode>("Main/Tabs/Mechanics/GraphEdit/node1"));
            Assert.Equal("", node<RichTextLabel>("Main/Output/Program").BbcodeText);
            engine.schedule(new Help());
            engine.schedule(new Declaration(new Field("x")));
            engine.schedule(new Assignment(new Field("x"), new Delta.Model.BaseType.StringValue("gold")));
            engine.schedule(new Print(new Field("x")));
            engine.schedule(new Print(new Field("nothing")));
            // Print shows a variable as name : value and reports an undeclared name instead of
            // throwing.
            Assert.Contains(Help.HELP.Split('\n')[1], log);
            Assert.Contains("x : gold", log);
            Assert.Contains("Undeclared variable nothing", log);
        }
    }
}
