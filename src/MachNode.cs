/*
 * Godot graph node that shows one diagram node and keeps it in step with the model in both
 * directions. User actions, such as dragging or the close button, are not applied here directly:
 * they become operations scheduled on the engine. The NodeListener callbacks then update the view,
 * meaning title, position, visibility and the Amount label. The setters for engine, language, node
 * and output must run before any of these callbacks or user actions; otherwise the first
 * dereference fails.
 */
using Godot;
using Delta.LiveMM.Diagram.Interface;
using Delta.LiveMM.Diagram.Operation;
using Delta.Runtime;

/// <summary>
/// NodeView for the diagram. Slot 1 shows flows (green, right side) and trigger edges (gold, right
/// side) for a second; the overlay shows success or failure. The child "Amount" shows a pool's
/// amount.
/// </summary>
public class MachNode : GraphNode, NodeListener
{
    /// <summary>
    /// Receives the scheduled operations.
    /// </summary>
    private Delta.Runtime.Engine engine;
    /// <summary>
    /// Supplies the notifier that onDelete unsubscribes from.
    /// </summary>
    private Delta.LiveMM.Diagram.Runtime.Language diagramLanguage;
    private Delta.LiveMM.Diagram.Model.Node node;
    private Vie.Debug.Output output;

    /// <summary>
    /// Slot 1 is enabled on both sides, so that edges can be connected.
    /// </summary>
    public override void _Ready()
    {
        OnEdgeReset();
    }

    public Delta.Runtime.Engine getEngine()
    {
        return engine;
    }

    public Delta.LiveMM.Diagram.Runtime.Language getDiagramLanguage()
    {
        return diagramLanguage;
    }

    public Delta.LiveMM.Diagram.Model.Node getNode()
    {
        return node;
    }

    public void setNode(Delta.LiveMM.Diagram.Model.Node node)
    {
        this.node = node;
    }

    public void setLanguage(Delta.LiveMM.Diagram.Runtime.Language diagramLanguage)
    {
        this.diagramLanguage = diagramLanguage;
    }

    public void setEngine(Delta.Runtime.Engine engine)
    {
        this.engine = engine;
    }

    public void setOutput(Vie.Debug.Output output)
    {
        this.output = output;
    }

    public void OnEdgeReset()
    {
        // Godot arguments: slot index, left enabled, type, color, then right enabled, type, color.
        // Both sides use type 1, and GraphEdit by default only connects ports of the same type.
        SetSlot(1, true, 1, Colors.White, true, 1, Colors.White);
    }

    public void OnNodeReset()
    {
        // Hides any success or failure overlay.
        Overlay = OverlayEnum.Disabled;
    }

    public void OnNodeDragged(Vector2 from, Vector2 to)
    {
        // Positions are cast to int, which truncates toward zero, so a drop at (12.7, -3.5) is
        // scheduled as (12, -3).
        engine.schedule(new NodeSetLocation(node.getMetaObject(), Patcher.encode((int)to.x), Patcher.encode((int)to.y)));
    }

    public void OnCloseRequest()
    {
        doDelete();
    }

    public void doDelete()
    {
        // The parent node p, t, name and visibility are sent along with the node itself.
        engine.schedule(new NodeDelete(node.getMetaObject(), node.p.getMetaObject(), Patcher.encode(node.t),
            Patcher.encode(node.name), Patcher.encode(node.visible)));
    }

    public void onSetAmount(int amount)
    {
        // amount is written as plain text, so it holds no BBCode tags.
        GetNode<RichTextLabel>("Amount").BbcodeText = amount.ToString();
    }

    public void onDelete()
    {
        // The observer is removed before the view leaves the tree, so no further callbacks reach a
        // node that is queued for freeing.
        output.write("Delete Node " + node.getName());
        diagramLanguage.getNotifier().removeObserver(this);
        // GetParent<GraphEdit> casts the parent, so this node must sit directly under a GraphEdit.
        // QueueFree then frees it at the end of the frame.
        GetParent<GraphEdit>().RemoveChild(this);
        QueueFree();
    }

    public void onBecomePool(int amount, int max)
    {
        // max is not shown; only the amount goes to the label.
        onSetAmount(amount);
    }

    public void onBecomeSource()
    {
        // Source, drain and converter nodes have no amount, so the label is cleared.
        GetNode<RichTextLabel>("Amount").BbcodeText = "";
    }

    public void onBecomeDrain()
    {
        GetNode<RichTextLabel>("Amount").BbcodeText = "";
    }

    public void onBecomeConverter()
    {
        GetNode<RichTextLabel>("Amount").BbcodeText = "";
    }

    public void onSetName(string name)
    {
        Title = name;
    }

    public void onSetLocation(int x, int y)
    {
        // Sets the position of the node inside its GraphEdit.
        Offset = new Vector2(x, y);
    }

    public void onSetWhen(When when)
    {
    }

    public void onSetAct(Act act)
    {
    }

    public void onSetHow(How how)
    {
    }

    public void onSetVisible(bool visible)
    {
        Visible = visible;
    }

    public void onSetAt(int at)
    {
        // A new start amount is displayed like an amount.
        onSetAmount(at);
    }

    public void onSetMax(int max)
    {
    }
}
