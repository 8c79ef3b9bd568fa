/*
 * Builds the reverse of a runtime-state operation event by double dispatch: invert clears the iOp
 * field, lets the event call back into the visit overload for its own type, and returns whatever
 * that overload left in iOp. Create/Delete and Add/Remove pairs of engines, games, node instances
 * and drain, pool and source instances map to their opposite type with the same arguments. Those
 * pairs are also handed, with their reverse, to the wrapped Rt.Inverter. Most other operations are
 * rebuilt as a new instance of the same type with the same arguments, and the rest leave iOp null,
 * so invert returns null for them.
 */
namespace Delta.LiveMM.RTState.Runtime {

    using Rt  = Delta.Runtime;
    using Db  = Delta.Model.DesignSpace;
    using Rto = Delta.LiveMM.RTState.Operation;

    /// <summary>
    /// Implements both the runtime's inverter interface and the operation visitor; visit overloads
    /// return nothing, so their result travels back to invert through iOp.
    /// </summary>
    public class Inverter : Rt.IInverter, Rto.IVisitor {

        private Rt.Inverter inverter;          // Delta
        /// <summary>
        /// Result slot written by whichever visit overload runs during invert; it is reset at the
        /// start of each invert call and read only at its end.
        /// </summary>
        private Rto.IOperation iOp;

        public Inverter() {
            inverter = new Rt.Inverter();
        }

        /// <summary>
        /// Returns null when evt is not an IOperation, because accept is then skipped and iOp keeps
        /// the null set first.
        /// </summary>
        public Db.Event invert(Db.Event evt) {
            // Clearing first matters because the work add/remove overloads never write iOp;
            // without it they would return the reverse left by the previous call.
            iOp = null;
            if (evt is Rto.IOperation operation)
                operation.accept(this);
            // A null iOp casts to null, which is what callers receive for operations with no
            // reverse.
            return (Db.Event) iOp;
        }

        /// <summary>
        /// The reverse of creating a drain instance deletes the same instance on the same engine
        /// and node; invertOperations gets both the original and the reverse, typed as Db.Effect.
        /// </summary>
        public void visit(Rto.DrainNodeInstanceCreate op) {
            iOp = new Rto.DrainNodeInstanceDelete(op.getDni(), op.getEngine(), op.getNode());
            inverter.invertOperations(op, (Db.Effect) iOp);
        }

        public void visit(Rto.DrainNodeInstanceDelete op) {
            iOp = new Rto.DrainNodeInstanceCreate(op.getDni(), op.getEngine(), op.getNode());
            inverter.invertOperations(op, (Db.Effect) iOp);
        }

        /// <summary>
        /// Yields no reverse, so invert returns null for this operation, as it does for
        /// MMEngineSetChange and for the pool and source SetTriggered and SetAmount operations
        /// below.
        /// </summary>
        public void visit(Rto.DrainNodeInstanceSetTriggered op) {
            iOp = null;
        }

        public void visit(Rto.MMEngineCreate op) {
            iOp = new Rto.MMEngineDelete(op.getEngine(), op.getProgram());
            inverter.invertOperations(op, (Db.Effect) iOp);
        }

        public void visit(Rto.MMEngineDelete op) {
            iOp = new Rto.MMEngineCreate(op.getEngine(), op.getProgram());
            inverter.invertOperations(op, (Db.Effect) iOp);
        }

        /// <summary>
        /// From here through MMEngineStepPullAny, except SetChange, the reverse is a fresh
        /// operation of the same type with the same arguments, and the wrapped Rt.Inverter is not
        /// called.
        /// </summary>
        public void visit(Rto.MMEngineTrigger op) {
            iOp = new Rto.MMEngineTrigger(op.getEngine(), op.getNodeName());
        }

        public void visit(Rto.MMEngineAddElement op) {
            iOp = new Rto.MMEngineAddElement(op.getEngine(), op.getE());
        }

        public void visit(Rto.MMEngineSetAt op) {
            iOp = new Rto.MMEngineSetAt(op.getEngine(), op.getN(), op.getAt(), op.getMax());
        }

        public void visit(Rto.MMEngineSetMax op) {
            iOp = new Rto.MMEngineSetMax(op.getEngine(), op.getN(), op.getMax());
        }

        public void visit(Rto.MMEngineRemoveElement op) {
            iOp = new Rto.MMEngineRemoveElement(op.getEngine(), op.getE());
        }

        /// <summary>
        /// Adding a game is reversed by removing the same game from the same engine, and the
        /// overload below mirrors it.
        /// </summary>
        public void visit(Rto.MMEngineAddGame op) {
            iOp = new Rto.MMEngineRemoveGame(op.getEngine(), op.getGame());
            inverter.invertOperations(op, (Db.Effect) iOp);
        }

        public void visit(Rto.MMEngineRemoveGame op) {
            iOp = new Rto.MMEngineAddGame(op.getEngine(), op.getGame());
            inverter.invertOperations(op, (Db.Effect) iOp);
        }

        /// <summary>
        /// Both the node argument n and the instance ni carry over, so the removal names exactly
        /// the instance that was added.
        /// </summary>
        public void visit(Rto.MMEngineAddNodeInstance op) {
            iOp = new Rto.MMEngineRemoveNodeInstance(op.getEngine(), op.getN(), op.getNi());
            inverter.invertOperations(op, (Db.Effect) iOp);
        }

        public void visit(Rto.MMEngineRemoveNodeInstance op) {
            iOp = new Rto.MMEngineAddNodeInstance(op.getEngine(), op.getN(), op.getNi());
            inverter.invertOperations(op, (Db.Effect) iOp);
        }

        public void visit(Rto.MMEngineStep op) {
            iOp = new Rto.MMEngineStep(op.getEngine());
        }

        public void visit(Rto.MMEngineCheckNext op) {
            iOp = new Rto.MMEngineCheckNext(op.getEngine());
        }

        public void visit(Rto.MMEngineSetChange op) {
            iOp = null;
        }

        public void visit(Rto.MMEnginePrepareWork op) {
            iOp = new Rto.MMEnginePrepareWork(op.getEngine());
        }

        public void visit(Rto.MMEngineStepPushAll op) {
            iOp = new Rto.MMEngineStepPushAll(op.getEngine());
        }

        public void visit(Rto.MMEngineStepPushAny op) {
            iOp = new Rto.MMEngineStepPushAny(op.getEngine());
        }

        public void visit(Rto.MMEngineStepPullAll op) {
            iOp = new Rto.MMEngineStepPullAll(op.getEngine());
        }

        public void visit(Rto.MMEngineStepPullAny op) {
            iOp = new Rto.MMEngineStepPullAny(op.getEngine()); ;
        }

        /// <summary>
        /// The eight add/remove work operations below have empty bodies, so they get no reverse
        /// operation.
        /// </summary>
        public void visit(Rto.MMEngineRemovePullAllWork op) {
            // nothing
        }

        public void visit(Rto.MMEngineRemovePullAnyWork op) {
            // nothing
        }

        public void visit(Rto.MMEngineRemovePushAllWork op) {
            // nothing
        }

        public void visit(Rto.MMEngineRemovePushAnyWork op) {
            // nothing
        }

        public void visit(Rto.MMEngineAddPullAllWork op) {
            // nothing
        }

        public void visit(Rto.MMEngineAddPullAnyWork op) {
            // nothing
        }

        public void visit(Rto.MMEngineAddPushAllWork op) {
            // nothing
        }

        public void visit(Rto.MMEngineAddPushAnyWork op) {
            // nothing
        }

        /// <summary>
        /// Same-type rebuild, like the operations down to NodeInstanceRemoveAmount: each copies
        /// every argument of the original and skips the wrapped Rt.Inverter.
        /// </summary>
        public void visit(Rto.MMEngineActivate op) {
            iOp = new Rto.MMEngineActivate(op.getEngine(), op.getNi(), op.getAct(), op.getHow());
        }

        public void visit(Rto.MMEngineFlow op) {
            iOp = new Rto.MMEngineFlow(op.getEngine(), op.getSrcNodeInstance(), op.getEdge(), op.getTgtNodeInstance(), op.getAmount());
        }

        public void visit(Rto.MMEngineSuccess op) {
            iOp = new Rto.MMEngineSuccess(op.getEngine(), op.getNi());
        }

        public void visit(Rto.MMEngineTriggerEdge op) {
            iOp = new Rto.MMEngineTriggerEdge(op.getEngine(), op.getNi(), op.getEdge());
        }

        public void visit(Rto.MMEngineFailure op) {
            iOp = new Rto.MMEngineFailure(op.getEngine(), op.getNi());
        }

        public void visit(Rto.MMEnginePrevention op) {
            iOp = new Rto.MMEnginePrevention(op.getEngine(), op.getNi(), op.getCondition());
        }

        public void visit(Rto.NodeInstanceDelete op) {
            iOp = new Rto.NodeInstanceDelete(op.getNi(), op.getEngine());
        }

        public void visit(Rto.NodeInstanceSetTriggered op) {
            iOp = new Rto.NodeInstanceSetTriggered(op.getNi(), op.getTriggered());
        }

        /// <summary>
        /// The amount is copied unchanged into a new add, not turned into a removal.
        /// </summary>
        public void visit(Rto.NodeInstanceAddAmount op) {
            iOp = new Rto.NodeInstanceAddAmount(op.getNi(), op.getEngine(), op.getAmount());
        }

        public void visit(Rto.NodeInstanceRemoveAmount op) {
            iOp = new Rto.NodeInstanceRemoveAmount(op.getNi(), op.getEngine(), op.getAmount());
        }

        /// <summary>
        /// A pool instance also carries its amount, so the reverse delete is built with the same
        /// amount as the creation.
        /// </summary>
        public void visit(Rto.PoolNodeInstanceCreate op) {
            iOp = new Rto.PoolNodeInstanceDelete(op.getPni(), op.getEngine(), op.getNode(), op.getAmount());
            inverter.invertOperations(op, (Db.Effect) iOp);
        }

        public void visit(Rto.PoolNodeInstanceDelete op) {
            iOp = new Rto.PoolNodeInstanceCreate(op.getPni(), op.getEngine(), op.getNode(), op.getAmount());
            inverter.invertOperations(op, (Db.Effect) iOp);
        }

        public void visit(Rto.PoolNodeInstanceSetTriggered op) {
            iOp = null;
        }

        public void visit(Rto.PoolNodeInstanceSetAmount op) {
            iOp = null;
        }

        public void visit(Rto.SourceNodeInstanceCreate op) {
            iOp = new Rto.SourceNodeInstanceDelete(op.getSni(), op.getEngine(), op.getNode());
            inverter.invertOperations(op, (Db.Effect) iOp);
        }

        public void visit(Rto.SourceNodeInstanceDelete op) {
            iOp = new Rto.SourceNodeInstanceCreate(op.getSni(), op.getEngine(), op.getNode());
            inverter.invertOperations(op, (Db.Effect) iOp);
        }

        public void visit(Rto.SourceNodeInstanceSetTriggered op) {
            iOp = null;
        }
    }
}
