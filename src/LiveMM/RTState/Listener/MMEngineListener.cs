/*
 * Callbacks a running engine sends to its observers. Activation reports a node instance together
 * with its act and how. A flow reports an amount moving from a source instance along an edge to a
 * target instance. Success, failure and triggered edges are reported per instance. Pool, source
 * and drain instances each report creation and deletion, and only pools carry an amount and a
 * later amount change.
 */
using Delta.LiveMM.RTState.Model;

namespace Delta.LiveMM.RTState.Listener
{
    using Runtime;
    using Diagram.Model;
    using Diagram.Runtime;
    using Model;

    public interface MMEngineListener
    {
        Delta.LiveMM.RTState.Runtime.Language getStateLanguage();
        Delta.LiveMM.RTState.Model.MMEngine getMMEngine();
        Delta.Runtime.Engine getEngine();

        void onDelete();
        void onActivate(NodeInstance ni,
            Act act,
            How how);

        /// <summary>
        /// amount is the quantity passed from srcNodeInstance to tgtNodeInstance over edge in this
        /// event.
        /// </summary>
        void onFlow(NodeInstance srcNodeInstance,
            Diagram.Model.Edge edge,
            NodeInstance tgtNodeInstance,
            int amount);

        void onSuccess(NodeInstance ni);
        void onTriggerEdge(NodeInstance ni, Diagram.Model.Edge edge);
        void onFailure(NodeInstance ni);

        void onUpdate();

        void onPoolInstanceCreate(PoolNodeInstance pni,
            Diagram.Model.Node node,
            int amount);

        void onPoolInstanceDelete(PoolNodeInstance pni,
            Diagram.Model.Node node,
            int amount);

        void onPoolInstanceSetAmount(PoolNodeInstance pni,
            int amount);
        
        void onSourceInstanceCreate(SourceNodeInstance pni,
            Diagram.Model.Node node);

        void onSourceInstanceDelete(SourceNodeInstance pni,
            Diagram.Model.Node node);
        
        void onDrainInstanceCreate(DrainNodeInstance pni,
            Diagram.Model.Node node);

        void onDrainInstanceDelete(DrainNodeInstance pni,
            Diagram.Model.Node node);
    }
}
