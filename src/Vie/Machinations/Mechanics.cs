/*
 * Shows a diagram program as a Godot GraphEdit and keeps the two in step, editing the model only
 * by going through the engine. The user's palette drops, connect and disconnect requests and
 * Backspace deletes become operations scheduled on the engine; the graph itself changes in the
 * ProgramListener callbacks (onNodeCreate, onEdgeCreate, onEdgeDelete), which add MachNode and
 * MachEdge children or connect and disconnect them. MMEngineListener callbacks from a running
 * engine flash slot colours or overlays on the matching graph node for one second. Model nodes and
 * graph children are matched by name through resolveNodeName and resolveNode. _Ready must run
 * before init, because init hands dragNode to the palette, and setStateLanguage must run before an
 * engine is created.
 */
using System;
using Delta.LiveMM.Diagram.Interface;
using Delta.LiveMM.Diagram.Model;
using Delta.LiveMM.Diagram.Runtime;
using Delta.LiveMM.RTState.Listener;
using Delta.LiveMM.RTState.Model;
using Delta.LiveMM.RTState.Runtime;
using Delta.Model.BaseType;
using Delta.Runtime;
using Godot;
using godot = Godot;

using Vie.Debug;
using Delta.LiveMM.Diagram.Operation;
using Delta.LiveMM.RTState.Operation;
using Node = Delta.LiveMM.Diagram.Model.Node;
using Engine = Delta.Runtime.Engine;
using Language = Delta.LiveMM.Diagram.Runtime.Language;

namespace Vie.Machinations
{
    public class Mechanics : Godot.Control, ProgramListener, MMEngineListener
    {
        private Engine engine;
        private Language diagramLanguage;
        private Delta.LiveMM.RTState.Runtime.Language stateLanguage;
        private Delta.Game.UI.Runtime.Language hudLanguage;

        private Delta.LiveMM.Diagram.Model.Program program;
        private MMEngine mmEngine;
        private Delta.Game.UI.Model.HUD hud;
        /// <summary>
        /// Counters for graph child names ("node1", "edge1", …), separate from the model names that
        /// the theme produces.
        /// </summary>
        private int nodeId = 0;
        private int edgeId = 0;
        private NodeEditor editor;
        private GraphEdit graphEdit;
        private global::Vie.Debug.Output output;
        private Palette palette;
        private DragNode dragNode;

        private readonly PackedScene packedNodeScene = GD.Load<PackedScene>("res://Machinations/MachNode.tscn");
        private readonly PackedScene packedEdgeScene = GD.Load<PackedScene>("res://Machinations/MachEdge.tscn");
        /// <summary>
        /// A VieTheme is used until setTheme replaces it; the same theme instance keeps its
        /// counters between calls.
        /// </summary>
        private MachTheme theme = new VieTheme();

        public void init(Language diagramLanguage, Delta.LiveMM.Diagram.Model.Program program, Engine engine, Output output)
        {
            palette = GetNode<Palette>("Palette");

            this.diagramLanguage = diagramLanguage;
            this.program = program;
            this.engine = engine;
            this.output = output;
            // Subscribes to program change notifications; onDelete removes this subscription
            // again.
            diagramLanguage.getNotifier().addObserver(this);

            palette.init(output, dragNode);
        }

        public MachTheme getTheme()
        {
            return theme;
        }

        public void setTheme(MachTheme theme)
        {
            this.theme = theme;
        }

        public void onUpdate()
        {
            updateCode();
        }

        /// <summary>
        /// Writes the program text, and the runtime state when an engine exists, to the output
        /// panel after each update.
        /// </summary>
        private void updateCode()
        {
            if (program != null)
            {
                string code = program.ToString(false);
                output.writeProgram(code);
            }
            if (mmEngine != null)
            {
                string state = mmEngine.ToString();
                output.writeState(state);
            }
        }

        // Called when the node is added to the scene for the first time.
        // Initialization here
        public override void _Ready()
        {
            graphEdit = GetNode<GraphEdit>("GraphEdit");
            editor = GetNode<NodeEditor>("NodeEditor");
            dragNode = GetNode<DragNode>("DragNode");
        }

        /// <summary>
        /// Builds the control's global rectangle from its global position and size and tests the
        /// viewport mouse position against it.
        /// </summary>
        private bool mouseOverControls(Control control)
        {
            Vector2 pos = control.GetViewport().GetMousePosition();
            Vector2 size = control.RectSize;
            Vector2 gpos = control.RectGlobalPosition;
            Rect2 rect = new Rect2(gpos, size);
            return rect.HasPoint(pos);
        }

        public override void _Input(InputEvent evt)
        {
            if(evt is InputEventMouseButton mbevt)
            { 
                if(mbevt.ButtonIndex == (int)ButtonList.Left)
                {
                    // Runs only on a left-button release, which ends a drag from the palette.
                    if(mbevt.Pressed == false)
                    {
                        NodeT nodeType = dragNode.getType();
                        bool overPalette = mouseOverControls(palette);
                        bool overEditor = mouseOverControls(editor);
                        bool overOutput = mouseOverControls(output);
                        // A node is created only when a kind is being dragged and the mouse is
                        // released outside the palette, the editor and the output panels.
                        if(nodeType != NodeT.Error && !overEditor && !overPalette && !overOutput)
                        {
                            // Converts the mouse position into graph coordinates: add the scroll
                            // offset, subtract fixed offsets, divide by the zoom. Example: mouse
                            // (270,346), scroll (0,0), zoom 2 gives (100,100).
                            float x = (mbevt.Position.x + graphEdit.ScrollOffset.x - 70) / graphEdit.Zoom;
                            float y = (mbevt.Position.y + graphEdit.ScrollOffset.y - 146) / graphEdit.Zoom;
                            int xi = (int)x;
                            int yi = (int)y;
                            string name = theme.getNodeName(nodeType, program);
                            doNodeCreate(name, nodeType, xi, yi);
                        }
                        // The drag preview is hidden and the palette selection is cleared on every
                        // left release, including releases that created no node.
                        dragNode.Visible = false;
                        palette.OnSelectNone();
                    }
                }
            }
        }

        /// <summary>
        /// The counter is increased before it is returned, so the first id is 1.
        /// </summary>
        private int getNextNodeId()
        {
            nodeId++;
            return nodeId;
        }
        private int getNextEdgeId()
        {
            edgeId++;
            return edgeId;
        }

        public Program getProgram()
        {
            return program;
        }

        public Language getDiagramLanguage()
        {
            return diagramLanguage;
        }

        public void setHudLanguage(Delta.Game.UI.Runtime.Language language)
        {
            this.hudLanguage = language;
        }
        public void setHud(Delta.Game.UI.Model.HUD hud)
        {
            this.hud = hud;
        }
        public void setStateLanguage(Delta.LiveMM.RTState.Runtime.Language stateLanguage)
        {
            this.stateLanguage = stateLanguage;
        }

        public Delta.LiveMM.RTState.Runtime.Language getStateLanguage()
        {
            return this.stateLanguage;
        }
        public MMEngine getMMEngine()
        {
            return mmEngine;
        }

        public Engine getEngine() { return this.engine; }

        /// <summary>
        /// Detaches from program notifications and then removes itself from its parent, which must
        /// be a TabContainer, before being freed.
        /// </summary>
        public virtual void onDelete()
        {
            output.write("Delete Program");
            diagramLanguage.getNotifier().removeObserver(this);
            GetParent<TabContainer>().RemoveChild(this);
            QueueFree();
        }

        public void onActivate(NodeInstance ni, Act act, How how)
        {
        }
        /// <summary>
        /// Colours the target node's right slot green for one second. A one-shot timer then calls
        /// OnEdgeReset on the node and frees itself; it is added under this control so that it runs.
        /// </summary>
        public void onFlow(NodeInstance srcNodeInstance, Edge edge, NodeInstance tgtNodeInstance, int amount)
        {
            Node tgtNode = tgtNodeInstance.getDefNode();
            string nodeName = resolveNodeName(tgtNode);
            MachNode machNode = graphEdit.GetNode<MachNode>(nodeName);
            Color color = machNode.GetSlotColorRight(1);
            machNode.SetSlot(1, true, 1, Colors.Green, true, 1, color);
            Timer timer = new Timer();
            timer.WaitTime = +1.0f;
            timer.OneShot = true;
            this.AddChild(timer);
            timer.Connect("timeout", machNode, "OnEdgeReset");
            timer.Connect("timeout", timer, "queue_free");
            timer.Start();
        }

        /// <summary>
        /// Marks a node that succeeded with the Breakpoint overlay; after one second a one-shot
        /// timer calls OnNodeReset and frees itself.
        /// </summary>
        public void onSuccess(NodeInstance ni)
        {
            Node node = ni.getDefNode();
            string nodeName = resolveNodeName(node);
            MachNode machNode = graphEdit.GetNode<MachNode>(nodeName);
            machNode.Overlay = GraphNode.OverlayEnum.Breakpoint;
            Timer timer = new Timer();
            timer.WaitTime = +1.0f;
            timer.OneShot = true;
            this.AddChild(timer);
            timer.Connect("timeout", machNode, "OnNodeReset");
            timer.Connect("timeout", timer, "queue_free");
            timer.Start();
        }

        /// <summary>
        /// Turns the node's right slot gold while keeping its left colour, and resets the slots
        /// after one second through OnEdgeReset.
        /// </summary>
        public void onTriggerEdge(NodeInstance ni, Edge edge)
        {
            Node node = ni.getDefNode();
            string nodeName = resolveNodeName(node);
            MachNode machNode = graphEdit.GetNode<MachNode>(nodeName);
            Color color = machNode.GetSlotColorLeft(1);
            machNode.SetSlot(1, true, 1, color, true, 1, Colors.Gold);
            Timer timer = new Timer();
            timer.WaitTime = +1.0f;
            timer.OneShot = true;
            this.AddChild(timer);
            timer.Connect("timeout", machNode, "OnEdgeReset");
            timer.Connect("timeout", timer, "queue_free");
            timer.Start();
        }

        /// <summary>
        /// Marks a node that failed with the Position overlay and resets it after one second, in
        /// the same way as onSuccess.
        /// </summary>
        public void onFailure(NodeInstance ni)
        {
            Node node = ni.getDefNode();
            string nodeName = resolveNodeName(node);
            MachNode machNode = graphEdit.GetNode<MachNode>(nodeName);
            machNode.Overlay = GraphNode.OverlayEnum.Position;
            Timer timer = new Timer();
            timer.WaitTime = +1.0f;
            timer.OneShot = true;
            this.AddChild(timer);
            timer.Connect("timeout", machNode, "OnNodeReset");
            timer.Connect("timeout", timer, "queue_free");
            timer.Start();
        }
        public void onPoolInstanceCreate(PoolNodeInstance pni, Node node, int amount)
        {
        }

        public void onPoolInstanceDelete(PoolNodeInstance pni, Node node, int amount)
        {
        }

        /// <summary>
        /// Finds the program node this pool instance belongs to by comparing it with ==, and passes
        /// the new amount to its graph node.
        /// </summary>
        public void onPoolInstanceSetAmount(PoolNodeInstance pni, int amount)
        {
            foreach(Element element in program.elements)
            {
                if(element is Node node && pni.node == node)
                {
                    string nodeName = resolveNodeName(node);
                    graphEdit.GetNode<MachNode>(nodeName).onSetAmount(amount);
                }
            }

            // Also passes the amount to a sibling named "HUD" under the parent TabContainer, keyed
            // by the pool's model name.
            global::Vie.HUD.HUD hud = ((TabContainer)GetParent()).GetNode<global::Vie.HUD.HUD>("HUD");
            hud.onPoolInstanceSetAmount(pni.node.name, amount);
        }

        public void onSourceInstanceCreate(SourceNodeInstance pni, Node node)
        {
        }

        public void onSourceInstanceDelete(SourceNodeInstance pni, Node node)
        {
        }

        public void onDrainInstanceCreate(DrainNodeInstance pni, Node node)
        {
        }

        public void onDrainInstanceDelete(DrainNodeInstance pni, Node node)
        {
        }

        /// <summary>
        /// Keeps the engine and subscribes to state notifications; stateLanguage must already have
        /// been set, or this call fails.
        /// </summary>
        public virtual void onMMEngineCreate(MMEngine mmEngine)
        {
            output.write("Creating Engine");
            this.mmEngine = mmEngine;
            stateLanguage.getNotifier().addObserver(this);
        }

        public virtual void onMMEngineDelete(MMEngine mmEngine)
        {
            output.write("Delete Engine");
            this.mmEngine = null;
            stateLanguage.getNotifier().removeObserver(this);
        }

        /// <summary>
        /// Model nodes that are not visible get no graph node.
        /// </summary>
        public virtual void onNodeCreate(Node node, string name, bool visible)
        {
            if (!visible)
                return;

            output.write("Create Node " + name);

            // The graph child is named "node" plus a counter, while its title shows the model
            // name; resolveNodeName maps between the two.
            MachNode n = packedNodeScene.Instance<MachNode>();
            n.Name = "node" + getNextNodeId();
            n.Visible = false;
            n.setNode(node);
            n.setLanguage(diagramLanguage);
            n.setEngine(engine);
            n.setOutput(output);
            n.Title = name;

            graphEdit.AddChild(n);
            // Each MachNode subscribes to program notifications itself.
            diagramLanguage.getNotifier().addObserver(n);

            // Points the node editor at the node just created.
            editor.init(this.engine, diagramLanguage, node, output);
        }
        public virtual void onNodeDelete(Node n, string name, bool visible)
        {
        }
        /// <summary>
        /// A model name ending in "_drain" or "_source" is shown by the graph node whose model name
        /// has that text removed. Example: "Gold_drain" resolves to the MachNode whose model node
        /// is "Gold". Replace removes every occurrence of the text, not just the ending. The result
        /// is "" when no graph node matches.
        /// </summary>
        private string resolveNodeName(Node node)
        {
            string drainSrcName = node.name;
            if (drainSrcName.EndsWith("_drain"))
            {
                drainSrcName = drainSrcName.Replace("_drain", "");
            } else if(drainSrcName.EndsWith("_source"))
            {
                drainSrcName = drainSrcName.Replace("_source", "");
            }
            string graphicalNodeName = "";
            foreach (Godot.Node gn in graphEdit.GetChildren())
            {
                if (gn is MachNode nd && nd.getNode().name == drainSrcName)
                {
                    graphicalNodeName = nd.Name;
                    break;
                }
            }
            return graphicalNodeName;
        }
        /// <summary>
        /// The reverse lookup, from a graph child name to its model node; it returns null when no
        /// MachNode has that name.
        /// </summary>
        private Node resolveNode(string graphicalNodeName)
        {
            Node node = null;
            foreach (Godot.Node gn in graphEdit.GetChildren())
            {
                if (gn is MachNode nd)
                {
                    if (nd.Name == graphicalNodeName)
                    {
                        node = nd.getNode();
                        break;
                    }
                }
            }
            return node;
        }

        /// <summary>
        /// Edges that are not visible are not drawn. A MachEdge child is added for each visible
        /// edge, and the two resolved graph nodes are connected from port 0 to port 0.
        /// </summary>
        public virtual void onEdgeCreate(Edge e, string name, Node src, Node tgt, bool visible)
        {
            if (!visible)
                return;

            output.write("Create Edge " + name);
            MachEdge me = packedEdgeScene.Instance<MachEdge>();
            me.Name = "edge" + getNextEdgeId();
            me.Visible = false;
            me.setEdge(e);
            me.setLanguage(diagramLanguage);
            me.setEngine(engine);
            me.setOutput(output);

            graphEdit.AddChild(me);
            diagramLanguage.getNotifier().addObserver(me);
            string srcNodeName = resolveNodeName(src);
            string tgtNodeName = resolveNodeName(tgt);
            output.write("Connect Edge between nodes " + src.name + " and " + tgt.name);
            graphEdit.ConnectNode(srcNodeName, 0, tgtNodeName, 0);
        }
        /// <summary>
        /// Only removes the port 0 to port 0 connection between the resolved graph nodes.
        /// </summary>
        public virtual void onEdgeDelete(Edge e, string name, Node src, Node tgt, bool visible)
        {
            if (!visible)
                return;
            string srcNodeName = resolveNodeName(src);
            string tgtNodeName = resolveNodeName(tgt);
            output.write("Disconnect Edge between nodes " + src.name + " and " + tgt.name);
            graphEdit.DisconnectNode(srcNodeName, 0, tgtNodeName, 0);
        }
        /// <summary>
        /// Selecting a graph node loads its model node into the editor.
        /// </summary>
        public void OnNodeSelected(Godot.Node node)
        {
            if (node is MachNode machNode)
            {
                //We've selected a node
                Node dNode = machNode.getNode();
                this.editor.init(engine, diagramLanguage, dNode, output);
            }
        }

        public void OnNodeUnselected(Godot.Node node)
        {
        }
        public void OnInput(Godot.InputEvent evt)
        {
            if (evt is InputEventKey e)
            {
                // Deletes every selected graph node when Backspace is pressed, once: its release
                // and echoes do nothing.
                if (e.Pressed && !e.Echo && e.Scancode == (int)KeyList.Backspace)
                {
                    foreach (Godot.Node gn in graphEdit.GetChildren())
                    {
                        if (gn is MachNode nd)
                        {
                            if (nd.Selected)
                            {
                                nd.doDelete();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Every connection made in the graph becomes a Flow edge, whatever slots were used. The
        /// edge only appears once the engine runs the scheduled create and onEdgeCreate connects
        /// the ports.
        /// </summary>
        public void OnConnectionRequest(string src, int srcSlot, string tgt, int tgtSlot)
        {
            MachNode srcNode = graphEdit.GetNode<MachNode>(src);
            MachNode tgtNode = graphEdit.GetNode<MachNode>(tgt);
            Node sNode = srcNode.getNode();
            Node tNode = tgtNode.getNode();
            EdgeT eType = EdgeT.Flow;
            string name = theme.getEdgeName(EdgeT.Flow, program);
            doEdgeCreate(name, eType, sNode, tNode);
        }
        /// <summary>
        /// Only a disconnection from port 0 to port 0 is handled; any other slot pair is ignored.
        /// </summary>
        public void OnDisconnectionRequest(string src, int srcSlot, string tgt, int tgtSlot)
        {
            Node sNode = resolveNode(src);
            Node tNode = resolveNode(tgt);
            
            if (srcSlot == 0 && tgtSlot == 0)
            {
                //Node output and input slots connected
                ConverterBehavior sConverter = sNode.behavior as ConverterBehavior;
                if(sConverter != null)
                {
                    sNode = sConverter.s;
                }
                ConverterBehavior tConverter = tNode.behavior as ConverterBehavior;
                if (tConverter != null)
                {
                    tNode = tConverter.d;
                }

                // Looks for a flow edge first, then a trigger edge, then a condition edge, and
                // deletes the first one found.
                Edge edge = null;
                Edge ef = program.getFlowEdge(sNode, tNode);
                if(ef != null)
                {
                    edge = ef;
                } else
                {
                    Edge et = program.getTriggerEdge(sNode, tNode);
                    if(et != null)
                    {
                        edge = et;
                    } else
                    {
                        edge = program.getConditionEdge(sNode, tNode);
                    }
                }
                
                if (edge != null)
                {
                    doEdgeDelete(edge);
                } else
                {
                    output.writeError("Error deleting missing edge between nodes " + sNode.name + " and " + tNode.name);
                }
            }
        }
        /// <summary>
        /// Deleting the program is scheduled on the engine, not carried out here.
        /// </summary>
        public void doDelete()
        {
            ProgramDelete pd = new ProgramDelete(program.getMetaObject());
            engine.schedule(pd);
        }
        /// <summary>
        /// Returns the key of the new engine's meta object. The mmEngine field is set only later,
        /// in onMMEngineCreate.
        /// </summary>
        public ID doMMEngineCreate()
        {
            MetaObject<MMEngine> meta = engine.getPatcher().createMetaObject<MMEngine>();
            IMetaObject parent = program.getMetaObject();

            MMEngineCreate mec = new MMEngineCreate(meta, parent);
            engine.schedule(mec);
            return meta.getKey();
        }

        /// <summary>
        /// Schedules the node's creation first and then its location, both on the same new meta
        /// object, so that the location applies to a node already created. The new node is always
        /// visible.
        /// </summary>
        private ID doNodeCreate(string name, NodeT nodeType, int x, int y)
        {
            MetaObject<Node> nodeMeta = engine.getPatcher().createMetaObject<Node>();
            IMetaObject programMeta = program.getMetaObject();
            StringValue sName = Patcher.encode(name);
            EnumValue nType = Patcher.encode(nodeType);
            BoolValue visible = Patcher.encode(true);

            NodeCreate nc = new NodeCreate(nodeMeta, programMeta, nType, sName, visible);
            engine.schedule(nc);

            IntValue iX = Patcher.encode(x);
            IntValue iY = Patcher.encode(y);

            NodeSetLocation nsl = new NodeSetLocation(nodeMeta, iX, iY);
            engine.schedule(nsl);
            return nodeMeta.getKey();
        }

        /// <summary>
        /// Edges made here are always visible; the meta key is returned right after scheduling.
        /// </summary>
        private ID doEdgeCreate(string name, EdgeT edgeType, Node src, Node tgt)
        {
            MetaObject<Edge> edgeMeta = engine.getPatcher().createMetaObject<Edge>();
            IMetaObject programMeta = program.getMetaObject();
            StringValue sName = Patcher.encode(name);
            IMetaObject sSrc = src.getMetaObject();
            IMetaObject sTgt = tgt.getMetaObject();
            BoolValue visible = Patcher.encode(true);

            EdgeCreate ec = new EdgeCreate(edgeMeta, programMeta, sName, sSrc, sTgt, visible);
            engine.schedule(ec);

            return edgeMeta.getKey();
        }

        /// <summary>
        /// Gives the delete operation the edge's current name, endpoints and visibility, taken from
        /// the model edge.
        /// </summary>
        private void doEdgeDelete(Edge edge)
        {
            IMetaObject meta = edge.getMetaObject();
            IMetaObject programMeta = program.getMetaObject();
            string name = edge.name;
            Node src = edge.src;
            Node tgt = edge.tgt;
            StringValue sName = Patcher.encode(name);
            IMetaObject sSrc = src.getMetaObject();
            IMetaObject sTgt = tgt.getMetaObject();
            BoolValue visible = Patcher.encode(edge.visible);

            EdgeDelete ed = new EdgeDelete(meta, programMeta, sName, sSrc, sTgt, visible);
            engine.schedule(ed);
        }
    }
}
