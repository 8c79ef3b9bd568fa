/*
 * A Godot graph node that shows one diagram edge and keeps it in step with a runtime model. User
 * actions such as dragging, closing or entering text never change the view directly: each is
 * encoded into an operation and scheduled on the engine. The view changes only when the model
 * calls back through the listener methods. The engine, language, edge and output must be set
 * before those paths run, because each one dereferences them.
 */
using Godot;
using Delta.LiveMM.Diagram.Interface;

/// <summary>
/// EdgeView for the diagram
/// </summary>
public class MachEdge : GraphNode, EdgeListener
{
    private Delta.Runtime.Engine engine;
    private Delta.LiveMM.Diagram.Runtime.Language diagramLanguage;
    private Delta.LiveMM.Diagram.Model.Edge edge;
    private Vie.Debug.Output output;

    private LineEdit input;

    public override void _Ready()
    {
        // The child LineEdit named "Label" shows the edge's expression, and the callbacks that
        // touch input need it to have been fetched here first.
        input = GetNode<LineEdit>("Label");
        Visible = true;
        input.ExpandToTextLength = true;
    }

    public Delta.Runtime.Engine getEngine()
    {
        return engine;
    }

    public Delta.LiveMM.Diagram.Runtime.Language getDiagramLanguage()
    {
        return diagramLanguage;
    }

    public Delta.LiveMM.Diagram.Model.Edge getEdge()
    {
        return edge;
    }

    public void setEdge(Delta.LiveMM.Diagram.Model.Edge edge)
    {
        this.edge = edge;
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

    public void onDelete()
    {
        output.write("Delete Edge " + edge.getName());
        // The node unregisters from the notifier before it leaves the tree and is freed, so later
        // notifications no longer reach it.
        diagramLanguage.getNotifier().removeObserver(this);
        GetParent<GraphEdit>().RemoveChild(this);
        QueueFree();
    }

    public void onSetName(string name)
    {

    }

    public void onSetLocation(int x, int y)
    {
        output.write("Set Edge " + edge.getName() + ".location = (" + x + ", " + y + ")");
        Vector2 position = new Vector2(x, y);
        Offset = position;
    }

    public void onSetVisible(bool visible)
    {

    }

    public void onSetEdgeType(EdgeT edgeType)
    {

    }

    public void onSyntaxError()
    {
        // Syntax and type errors use the same red colour, and only the tooltip tells them apart.
        // onTypeSuccess restores white and clears the tooltip.
        input.AddColorOverride("font_color", new Color("D2042D"));
        input.HintTooltip = "Syntax Error!";
    }

    public void onTypeError()
    {
        input.AddColorOverride("font_color", new Color("D2042D"));
        input.HintTooltip = "Type Error!";
    }

    public void onTypeSuccess()
    {
        input.AddColorOverride("font_color", new Color("ffffff"));
        input.HintTooltip = "";
    }

    public void onSetExpression(string expression)
    {
        // This skips rewriting text that already matches, such as the echo of an expression
        // entered in this field.
        if (expression != input.Text)
        {
            input.Text = expression;
        }
    }



    public void OnNodeDragged(Vector2 from, Vector2 to)
    {
        // The cast truncates toward zero, so a drag ending at (12.7, -3.4) requests the location
        // (12, -3).
        var x = (int)to.x;
        var y = (int)to.y;
        doSetLocation(x, y);
    }

    public void OnCloseRequest()
    {
        doDelete();
    }

    private void OnTextEntered(string expression)
    {
        doSetExpression(expression);
    }



    private void doDelete()
    {
        // The delete operation gets the edge's parent, name, visibility and both endpoints, not
        // just the edge itself.
        var e = edge.getMetaObject();
        var p = edge.p.getMetaObject();
        var n = Delta.Runtime.Patcher.encode(edge.name);
        var v = Delta.Runtime.Patcher.encode(edge.visible);
        var srcT = edge.src.getMetaObject();
        var tgtT = edge.tgt.getMetaObject();
        var edgeDelete = new Delta.LiveMM.Diagram.Operation.EdgeDelete(e, p, n, srcT, tgtT, v);
        engine.schedule(edgeDelete);
    }

    public void doSetLocation(int x, int y)
    {
        // The location is only scheduled here, and Offset changes later, when onSetLocation is
        // called back.
        var e = edge.getMetaObject();
        var ix = Delta.Runtime.Patcher.encode(x);
        var iy = Delta.Runtime.Patcher.encode(y);
        var edgeSetLocation = new Delta.LiveMM.Diagram.Operation.EdgeSetLocation(e, ix, iy);
        engine.schedule(edgeSetLocation);
    }

    public void doSetExpression(string expression)
    {
        var e = edge.getMetaObject();
        var ie = Delta.Runtime.Patcher.encode(expression);
        var setExpression = new Delta.LiveMM.Diagram.Operation.EdgeSetExpression(e, ie);
        engine.schedule(setExpression);
    }
}
