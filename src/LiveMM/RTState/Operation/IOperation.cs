/*
 * Double dispatch for runtime-state operations: each operation implements accept and is routed to
 * its own overload. The groups cover drain instances, the engine itself, generic node instances,
 * pools and sources. Engine operations cover stepping, queued work, the per-node outcomes also
 * reported to MMEngineListener, and adding or removing elements, games and node instances.
 */
using Delta.Model.BaseOperation;

namespace Delta.LiveMM.RTState.Operation
{
    public interface IOperation
    {
        void accept(IVisitor visitor);
    }

    public interface IVisitor
    {
        void visit(DrainNodeInstanceCreate op);
        void visit(DrainNodeInstanceDelete op);
        void visit(DrainNodeInstanceSetTriggered op);
        
        void visit(MMEngineCreate op);        
        void visit(MMEngineDelete op);
        void visit(MMEngineTrigger op);
        void visit(MMEngineAddElement op);
        void visit(MMEngineSetAt op);
        void visit(MMEngineSetMax op);
        void visit(MMEngineRemoveElement op);        
        void visit(MMEngineAddGame op);
        void visit(MMEngineRemoveGame op);
        void visit(MMEngineAddNodeInstance op);        
        void visit(MMEngineRemoveNodeInstance op);        
        /// <summary>
        /// Stepping is split into Step, CheckNext, SetChange and PrepareWork. There is also one
        /// step operation for each pairing of push or pull with all or any.
        /// </summary>
        void visit(MMEngineStep op);
        void visit(MMEngineCheckNext op);
        void visit(MMEngineSetChange op);        
        void visit(MMEnginePrepareWork op);
        void visit(MMEngineStepPushAll op);
        void visit(MMEngineStepPushAny op);
        void visit(MMEngineStepPullAll op);
        void visit(MMEngineStepPullAny op);
        /// <summary>
        /// Each of the four push/pull and all/any pairings has its own add and remove work
        /// operation.
        /// </summary>
        void visit(MMEngineRemovePullAllWork op);        
        void visit(MMEngineRemovePullAnyWork op);        
        void visit(MMEngineRemovePushAllWork op);        
        void visit(MMEngineRemovePushAnyWork op);
        void visit(MMEngineAddPullAllWork op);
        void visit(MMEngineAddPullAnyWork op);
        void visit(MMEngineAddPushAllWork op);
        void visit(MMEngineAddPushAnyWork op);        
        /// <summary>
        /// Activate, Flow, Success, TriggerEdge and Failure match the onActivate, onFlow,
        /// onSuccess, onTriggerEdge and onFailure callbacks of MMEngineListener. Prevention has no
        /// listener callback of its own.
        /// </summary>
        void visit(MMEngineActivate op);
        void visit(MMEngineFlow op);
        void visit(MMEngineSuccess op);
        void visit(MMEngineTriggerEdge op);
        void visit(MMEngineFailure op);
        void visit(MMEnginePrevention op);

        void visit(NodeInstanceDelete op);
        void visit(NodeInstanceSetTriggered op);
        /// <summary>
        /// A generic node instance changes its amount by add and remove. Pools also have SetAmount,
        /// which matches onPoolInstanceSetAmount.
        /// </summary>
        void visit(NodeInstanceAddAmount op);        
        void visit(NodeInstanceRemoveAmount op);

        void visit(PoolNodeInstanceCreate op);
        void visit(PoolNodeInstanceDelete op);
        void visit(PoolNodeInstanceSetTriggered op);
        void visit(PoolNodeInstanceSetAmount op);

        void visit(SourceNodeInstanceCreate op);
        void visit(SourceNodeInstanceDelete op);        
        void visit(SourceNodeInstanceSetTriggered op);
    }
}
