/*
 * Walks RTState operation events before migration and attaches the extra operations they imply.
 * preMigrate hands any event that is an RTState IOperation to accept, which calls back the
 * matching visit overload here; any other event is ignored. Only the MMEngineDelete visit adds
 * anything. It queues pre-effects that detach the engine from its program, remove each program
 * element from the engine and delete each game the engine holds. Every other visit is empty, so
 * those operations pass through with no pre-effects.
 */
using Delta.Game.Play.Model;
using Delta.Game.Play.Operation;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Model;
using Delta.LiveMM.Diagram.Operation;
using Delta.LiveMM.RTState.Model;
using Delta.LiveMM.RTState.Operation;
using Delta.Runtime;

namespace Delta.LiveMM.RTState.Runtime
{
    public class PreMigrator : IPreMigrator, Delta.LiveMM.RTState.Operation.IVisitor
    {
        private readonly Patcher patcher;
        public PreMigrator(Patcher patcher)
        {
            this.patcher = patcher;
        }
        public void preMigrate(Event evt)
        {
            // Events that fail this type test, including operations from other namespaces, get no
            // pre-effects.
            if (evt is Delta.LiveMM.RTState.Operation.IOperation op) op.accept(this);
        }

        /// <summary>
        /// The drain node instance operations need no pre-effects, so their visits are empty.
        /// </summary>
        public void visit(DrainNodeInstanceCreate op)
        {

        }

        public void visit(DrainNodeInstanceDelete op)
        {

        }

        public void visit(DrainNodeInstanceSetTriggered op)
        {

        }

        public void visit(MMEngineCreate op)
        {

        }

        /// <summary>
        /// Builds the teardown as pre-effects on op, added in this order: one ProgramRemoveEngine,
        /// then one MMEngineRemoveElement per program element, then one VieGameDelete per game. For
        /// example, a program with 3 elements and an engine with 2 games yields 1 + 3 + 2 = 6
        /// pre-effects. With both collections empty, only the ProgramRemoveEngine is added.
        /// </summary>
        public void visit(MMEngineDelete op)
        {
            // These casts throw InvalidCastException if the referenced objects are not an MMEngine
            // and a Program. The program comes from getProgram, not getOldProgram.
            MMEngine engine = (MMEngine)op.getEngine().getObject();
            Program program = (Program)op.getProgram().getObject();
            op.addPreEffect(new ProgramRemoveEngine(program.getMetaObject(), engine.getMetaObject()));
            foreach (Element e in program.elements)
            {
                op.addPreEffect(new MMEngineRemoveElement(engine.getMetaObject(), e.getMetaObject()));
            }
            foreach (VieGame game in engine.games)
            {
                // Each VieGameDelete also carries the game's hud meta-object and the engine's, so
                // a game with a null hud would throw NullReferenceException here.
                op.addPreEffect(new VieGameDelete(game.getMetaObject(), game.hud.getMetaObject(), engine.getMetaObject()));
            }
        }

        public void visit(MMEngineTrigger op)
        {

        }

        public void visit(MMEngineAddElement op)
        {

        }

        public void visit(MMEngineSetAt op)
        {

        }

        public void visit(MMEngineSetMax op)
        {

        }

        public void visit(MMEngineRemoveElement op)
        {

        }

        public void visit(MMEngineAddGame op)
        {

        }

        public void visit(MMEngineRemoveGame op)
        {

        }

        public void visit(MMEngineAddNodeInstance op)
        {

        }

        public void visit(MMEngineRemoveNodeInstance op)
        {

        }

        public void visit(MMEngineStep op)
        {

        }

        public void visit(MMEngineCheckNext op)
        {

        }

        public void visit(MMEngineSetChange op)
        {

        }

        public void visit(MMEnginePrepareWork op)
        {

        }

        public void visit(MMEngineStepPushAll op)
        {

        }

        public void visit(MMEngineStepPushAny op)
        {

        }

        public void visit(MMEngineStepPullAll op)
        {

        }

        public void visit(MMEngineStepPullAny op)
        {

        }

        public void visit(MMEngineRemovePullAllWork op)
        {

        }

        public void visit(MMEngineRemovePullAnyWork op)
        {

        }

        public void visit(MMEngineRemovePushAllWork op)
        {

        }

        public void visit(MMEngineRemovePushAnyWork op)
        {

        }

        public void visit(MMEngineAddPullAllWork op)
        {

        }

        public void visit(MMEngineAddPullAnyWork op)
        {

        }

        public void visit(MMEngineAddPushAllWork op)
        {

        }

        public void visit(MMEngineAddPushAnyWork op)
        {

        }

        /// <summary>
        /// Activation, flow and the signal operations add nothing before migration.
        /// </summary>
        public void visit(MMEngineActivate op)
        {

        }

        public void visit(MMEngineFlow op)
        {

        }

        public void visit(MMEngineSuccess op)
        {

        }

        public void visit(MMEngineTriggerEdge op)
        {

        }

        public void visit(MMEngineFailure op)
        {

        }

        public void visit(MMEnginePrevention op)
        {

        }

        /// <summary>
        /// The generic node instance operations pass through without pre-effects.
        /// </summary>
        public void visit(NodeInstanceDelete op)
        {

        }

        public void visit(NodeInstanceSetTriggered op)
        {

        }

        public void visit(NodeInstanceAddAmount op)
        {

        }

        public void visit(NodeInstanceRemoveAmount op)
        {

        }

        public void visit(PoolNodeInstanceCreate op)
        {

        }

        public void visit(PoolNodeInstanceDelete op)
        {

        }

        public void visit(PoolNodeInstanceSetTriggered op)
        {

        }

        public void visit(PoolNodeInstanceSetAmount op)
        {

        }

        public void visit(SourceNodeInstanceCreate op)
        {

        }

        public void visit(SourceNodeInstanceDelete op)
        {

        }

        /// <summary>
        /// Like the other pool and source node instance visits, this one is empty, so these
        /// operations reach migration with nothing added.
        /// </summary>
        public void visit(SourceNodeInstanceSetTriggered op)
        {

        }
    }
}
