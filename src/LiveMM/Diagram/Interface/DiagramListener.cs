/*
 * Callback interfaces through which the diagram model reports changes to its observers. A diagram
 * listener hears when a program is created. Node, edge and program listeners each receive events
 * about the one element they watch, such as deletion, renaming, moving, visibility and type or
 * behaviour changes. Every listener also exposes the engine and diagram language it works with, so
 * a handler can reach them from the listener itself.
 */
using Delta.LiveMM.RTState.Model;

namespace Delta.LiveMM.Diagram.Interface
{
    using Runtime;
    using Model;

    public interface DiagramListener
    {
        Delta.Runtime.Engine getEngine();
        Language getDiagramLanguage();

        void onProgramCreate(Diagram.Model.Program program);
    }

    public interface NodeListener
    {
        Delta.Runtime.Engine getEngine();
        Language getDiagramLanguage();
        Delta.LiveMM.Diagram.Model.Node getNode();

        void onDelete();
        /// <summary>
        /// The pool case is the only become-callback with arguments: it carries both an amount and
        /// a max in one event.
        /// </summary>
        void onBecomePool(int amount, int max);
        void onBecomeSource();
        void onBecomeDrain();
        void onBecomeConverter();
        void onSetName(string name);
        void onSetLocation(int x, int y);
        void onSetWhen(When when);
        void onSetAct(Act act);
        void onSetHow(How how);
        void onSetVisible(bool visible);
        void onSetAt(int at);
        void onSetMax(int max);
    }

    public interface EdgeListener
    {
        Delta.Runtime.Engine getEngine();
        Language getDiagramLanguage();
        Delta.LiveMM.Diagram.Model.Edge getEdge();

        void onDelete();
        void onSetName(string name);
        void onSetLocation(int x, int y);
        void onSetVisible(bool visible);
        void onSetEdgeType(EdgeT edgeType);
        /// <summary>
        /// An edge reports three separate outcomes here, matching the EdgeSyntaxError,
        /// EdgeTypeError and EdgeTypeSuccess operations.
        /// </summary>
        void onSyntaxError();
        void onTypeError();
        void onTypeSuccess();
        void onSetExpression(string expression);
    }

    public interface ProgramListener
    {
        Delta.Runtime.Engine getEngine();
        Program getProgram();
        Language getDiagramLanguage();

        void onDelete();
        void onUpdate();
        void onMMEngineCreate(MMEngine mmEngine);
        void onMMEngineDelete(MMEngine mmEngine);
        /// <summary>
        /// Create and delete events pass the name and visibility as arguments next to the element.
        /// For edges they also pass the source and target nodes.
        /// </summary>
        void onNodeCreate(Node n, string name, bool visible);
        void onNodeDelete(Node n, string name, bool visible);
        void onEdgeCreate(Edge e, string name, Node src, Node tgt, bool visible);
        void onEdgeDelete(Edge e, string name, Node src, Node tgt, bool visible);
    }
}
