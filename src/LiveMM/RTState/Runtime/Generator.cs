/*
 * Turns runtime-state operations for engines and node instances into ordered lists of primitive
 * base operations: object create, set and delete, plus set, map and list edits. generate hands an
 * event to the matching visit overload by double dispatch through accept. Each visit reads the
 * keys of the meta objects involved and wraps them in Paths. It then appends the primitive
 * operations to the same operation object through addOperation. Deletes and setters first store
 * the current value on the operation (old node, program, triggered, amount or change), using
 * Patcher.encode for plain values. Only engine creation uses the patcher instance, to allocate
 * meta objects for the engine's owned collections.
 */
using System;
using Delta.Model.BaseOperation;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.Model.QualifiedName;
using Delta.LiveMM.RTState.Model;
using Delta.LiveMM.RTState.Operation;
using Delta.LiveMM.Diagram.Model;
using Value = Delta.Model.BaseType.Value;
using Path = Delta.Model.BaseType.Path;
using Type = System.Type;
using IVisitor = Delta.LiveMM.RTState.Operation.IVisitor;
using Delta.Game.Play.Model;
using Delta.Runtime;

namespace Delta.LiveMM.RTState.Runtime {
    /// <summary>
    /// Serves as both the generator handed events and the visitor that operations call back into.
    /// It keeps no state between calls besides the patcher. Each visit only appends primitive
    /// operations to its own operation argument, so the same instance can process any sequence of
    /// operations.
    /// </summary>
    public class Generator : IGenerator, Delta.LiveMM.RTState.Operation.IVisitor {
        /// <summary>
        /// Allocates new meta objects when an engine is created. Every other method only uses the
        /// static Patcher.encode.
        /// </summary>
        private readonly Patcher patcher;

        public Generator(Patcher patcher) {
            this.patcher = patcher;
        }

        /// <summary>
        /// Uses a type pattern, so a null event or any event that is not a runtime-state IOperation
        /// falls through without effect. For a matching event, accept calls back into the visit
        /// overload for the operation's concrete type.
        /// </summary>
        public void generate(Event evt) {
            if (evt is Delta.LiveMM.RTState.Operation.IOperation op) {
                op.accept(this);
            }
        }

        /// <summary>
        /// Appends three operations: create the instance under its own key, point its node field at
        /// the diagram node's path, and start triggered at false. The create comes first so the two
        /// sets address an object that already exists.
        /// </summary>
        public void visit(DrainNodeInstanceCreate op) {
            ID objId = op.getDni().getKey();
            Path obj = new Path(objId);
            IMetaObject engineMO = op.getEngine();
            Path engine = new Path(engineMO.getKey());
            MMEngine eo = (MMEngine)engineMO.getObject();
            IMetaObject nodeMO = op.getNode();
            Value node = new Path(nodeMO.getKey());
            Node no = (Node)nodeMO.getObject();
            // The second argument is the CLR type-name string from the static table. ObjectDelete
            // in the matching delete passes the same string, so the two operations name the
            // object's type the same way.
            op.addOperation(new Delta.Model.BaseOperation.ObjectCreate(objId, DrainNodeInstanceType));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(obj, DrainNodeInstanceNodeField, node));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(obj, DrainNodeInstanceTriggeredField, new BoolValue(false)));
        }

        /// <summary>
        /// Records the node the instance pointed at before clearing it. If the node field is
        /// already null, it records null. It then resets node to Null and triggered to false, and
        /// deletes the object last so no field is written after the delete.
        /// </summary>
        public void visit(DrainNodeInstanceDelete op) {
            IMetaObject dniMO = op.getDni();
            ID dniId = dniMO.getKey();
            Path dni = new Path(dniId);
            DrainNodeInstance dnio = (DrainNodeInstance)dniMO.getObject();
            // Guards the getMetaObject call. An instance without a node has no meta object to
            // record.
            if (dnio.node != null) {
                op.setOldNode(dnio.node.getMetaObject());
            } else {
                op.setOldNode(null);
            }
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(dni, DrainNodeInstanceNodeField, NullValue.Null));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(dni, DrainNodeInstanceTriggeredField, new BoolValue(false)));
            op.addOperation(new Delta.Model.BaseOperation.ObjectDelete(dniId, DrainNodeInstanceType));
        }

        /// <summary>
        /// Stores the instance's current triggered flag, encoded as a base value, on the operation
        /// before appending the set to the new value. The old value is read from the live object
        /// here, so it reflects the state when the operation is visited.
        /// </summary>
        public void visit(DrainNodeInstanceSetTriggered op) {
            IMetaObject dniMO = op.getDni();
            Path dni = new Path(dniMO.getKey());
            DrainNodeInstance dnio = (DrainNodeInstance)dniMO.getObject();
            BoolValue triggered = op.getTriggered();
            op.setOldTriggered(Patcher.encode(dnio.triggered));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(dni, DrainNodeInstanceTriggeredField, triggered));
        }

        /// <summary>
        /// Builds a complete engine. The patcher first allocates meta objects for the state map,
        /// the games set and the four work lists, and keys for these are taken at once. Appended in
        /// order: create the engine, then create each collection followed by the set that wires it
        /// into its field. Then program is set to the given program's path, random and flows to
        /// Null, and change to false. For one engine this adds 17 operations: 7 creates and 10
        /// field sets.
        /// </summary>
        public void visit(MMEngineCreate op) {
            Delta.Model.BaseType.ID engineId = op.getEngine().getKey();
            Path engine = new Path(engineId);
            // The state map is keyed by diagram node with node instances as values. It is
            // allocated as a separate object and referenced from the engine by path.
            Delta.Model.BaseType.ID stateId = patcher.createMetaObject<Delta.Model.BaseType.Map<Delta.LiveMM.Diagram.Model.Node, Delta.LiveMM.RTState.Model.NodeInstance>>().getKey();
            Value state = new Path(stateId);
            Delta.Model.BaseType.ID gamesId = patcher.createMetaObject<Delta.Model.BaseType.Set<Delta.Game.Play.Model.VieGame>>().getKey();
            Value games = new Path(gamesId);
            Delta.Model.BaseType.ID pullAllWorkId = patcher.createMetaObject<Delta.Model.BaseType.List<Delta.LiveMM.RTState.Model.NodeInstance>>().getKey();
            Value pullAllWork = new Path(pullAllWorkId);
            Delta.Model.BaseType.ID pullAnyWorkId = patcher.createMetaObject<Delta.Model.BaseType.List<Delta.LiveMM.RTState.Model.NodeInstance>>().getKey();
            Value pullAnyWork = new Path(pullAnyWorkId);
            Delta.Model.BaseType.ID pushAllWorkId = patcher.createMetaObject<Delta.Model.BaseType.List<Delta.LiveMM.RTState.Model.NodeInstance>>().getKey();
            Value pushAllWork = new Path(pushAllWorkId);
            Delta.Model.BaseType.ID pushAnyWorkId = patcher.createMetaObject<Delta.Model.BaseType.List<Delta.LiveMM.RTState.Model.NodeInstance>>().getKey();
            Value pushAnyWork = new Path(pushAnyWorkId);
            var flowsListId = patcher.createMetaObject<Delta.Model.BaseType.List<Flow>>().getKey();
            var flowsList = new Path(flowsListId);
            IMetaObject programMO = op.getProgram();
            Value program = new Path(programMO.getKey());
            Program po = (Program)programMO.getObject();
            // The engine's create is appended before any set that targets the engine path.
            op.addOperation(new Delta.Model.BaseOperation.ObjectCreate(engineId, MMEngineType));
            op.addOperation(new Delta.Model.BaseOperation.ObjectCreate(stateId, MMEngineStateType));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(engine, MMEngineStateField, state));
            op.addOperation(new Delta.Model.BaseOperation.ObjectCreate(gamesId, MMEngineGamesType));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(engine, MMEngineGamesField, games));
            // The two pull lists are created and wired any-then-all, while their keys were
            // allocated all-then-any above. Only the key each create and set uses matters for the
            // result.
            op.addOperation(new Delta.Model.BaseOperation.ObjectCreate(pullAnyWorkId, MMEnginePullAnyWorkType));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(engine, MMEnginePullAnyWorkField, pullAnyWork));
            op.addOperation(new Delta.Model.BaseOperation.ObjectCreate(pullAllWorkId, MMEnginePullAllWorkType));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(engine, MMEnginePullAllWorkField, pullAllWork));
            op.addOperation(new Delta.Model.BaseOperation.ObjectCreate(pushAnyWorkId, MMEnginePushAnyWorkType));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(engine, MMEnginePushAnyWorkField, pushAnyWork));
            op.addOperation(new Delta.Model.BaseOperation.ObjectCreate(pushAllWorkId, MMEnginePushAllWorkType));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(engine, MMEnginePushAllWorkField, pushAllWork));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(engine, MMEngineProgramField, program));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(engine, MMEngineRandomField, NullValue.Null));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(engine, MMEngineChangeField, new BoolValue(false)));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(engine, MMEngineFlowsField, NullValue.Null));
        }

        /// <summary>
        /// Reads the keys of all six owned collections from the live engine before anything is
        /// appended, since the deletes below need those keys. It records the old program, or null,
        /// then appends nine field sets that clear program, flows, change, state, games and the
        /// four work lists. Then it deletes the games set, state map and four work lists, and the
        /// engine last. Each field that references a collection is cleared before that collection's
        /// delete, and the engine outlives everything it points to.
        /// </summary>
        public void visit(MMEngineDelete op) {
            IMetaObject engineMO = op.getEngine();
            Delta.Model.BaseType.ID engineId = engineMO.getKey();
            Path engine = new Path(engineId);
            MMEngine eo = (MMEngine)engineMO.getObject();
            // getState and the other collection getters are dereferenced without null checks. An
            // engine passed here is expected to still hold all six collections, as engine creation
            // sets them.
            Delta.Model.BaseType.ID stateId = eo.getState().getMetaObject().getKey();
            Path state = new Path(stateId);
            Delta.Model.BaseType.ID gamesId = eo.getGames().getMetaObject().getKey();
            Path games = new Path(gamesId);
            Delta.Model.BaseType.ID pullAllWorkId = eo.getPullAllWork().getMetaObject().getKey();
            Path pullAllWork = new Path(pullAllWorkId);
            Delta.Model.BaseType.ID pullAnyWorkId = eo.getPullAnyWork().getMetaObject().getKey();
            Path pullAnyWork = new Path(pullAnyWorkId);
            Delta.Model.BaseType.ID pushAllWorkId = eo.getPushAllWork().getMetaObject().getKey();
            Path pushAllWork = new Path(pushAllWorkId);
            Delta.Model.BaseType.ID pushAnyWorkId = eo.getPushAnyWork().getMetaObject().getKey();
            Path pushAnyWork = new Path(pushAnyWorkId);
            // A null program is recorded as null rather than calling getMetaObject on it.
            if (eo.program != null) {
                op.setOldProgram(eo.program.getMetaObject());
            } else {
                op.setOldProgram(null);
            }
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(engine, MMEngineProgramField, NullValue.Null));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(engine, MMEngineFlowsField, NullValue.Null));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(engine, MMEngineChangeField, new BoolValue(false)));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(engine, MMEngineStateField, NullValue.Null));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(engine, MMEngineGamesField, NullValue.Null));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(engine, MMEnginePullAnyWorkField, NullValue.Null));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(engine, MMEnginePullAllWorkField, NullValue.Null));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(engine, MMEnginePushAnyWorkField, NullValue.Null));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(engine, MMEnginePushAllWorkField, NullValue.Null));
            op.addOperation(new Delta.Model.BaseOperation.ObjectDelete(gamesId, MMEngineGamesType));
            op.addOperation(new Delta.Model.BaseOperation.ObjectDelete(stateId, MMEngineStateType));
            op.addOperation(new Delta.Model.BaseOperation.ObjectDelete(pullAnyWorkId, MMEnginePullAnyWorkType));
            op.addOperation(new Delta.Model.BaseOperation.ObjectDelete(pullAllWorkId, MMEnginePullAllWorkType));
            op.addOperation(new Delta.Model.BaseOperation.ObjectDelete(pushAnyWorkId, MMEnginePushAnyWorkType));
            op.addOperation(new Delta.Model.BaseOperation.ObjectDelete(pushAllWorkId, MMEnginePushAllWorkType));
            op.addOperation(new Delta.Model.BaseOperation.ObjectDelete(engineId, MMEngineType));
        }

        /// <summary>
        /// Appends no base operations for a trigger.
        /// </summary>
        public void visit(MMEngineTrigger op) {
        }

        public void visit(MMEngineAddElement op) {
        }

        public void visit(MMEngineSetAt op) {
        }
 
        public void visit(MMEngineSetMax op) {
        }

        public void visit(MMEngineRemoveElement op) {
        }
        
        /// <summary>
        /// Adds the game's path to the engine's games set. The set is addressed by its own key,
        /// read from the engine's current games field, not through the engine path. Nothing else on
        /// the engine or the game is written.
        /// </summary>
        public void visit(MMEngineAddGame op) {
            IMetaObject engineMO = op.getEngine();
            ID engineId = engineMO.getKey();
            Path engine = new Path(engineId);
            MMEngine eo = (MMEngine)engineMO.getObject();
            Path games = new Path(eo.getGames().getMetaObject().getKey());
            IMetaObject gameMO = op.getGame();
            ID gameId = gameMO.getKey();
            Path game = new Path(gameId);
            VieGame go = (VieGame)gameMO.getObject();
            op.addOperation(new Delta.Model.BaseOperation.SetAdd(games, game));
        }

        /// <summary>
        /// Mirror of adding a game: removes the game's path from the same set object. The engine's
        /// games field must still reference a set, since its meta object key is read here.
        /// </summary>
        public void visit(MMEngineRemoveGame op) {
            IMetaObject engineMO = op.getEngine();
            ID engineId = engineMO.getKey();
            Path engine = new Path(engineId);
            MMEngine eo = (MMEngine)engineMO.getObject();
            Path games = new Path(eo.getGames().getMetaObject().getKey());
            IMetaObject gameMO = op.getGame();
            ID gameId = gameMO.getKey();
            Path game = new Path(gameId);
            VieGame go = (VieGame)gameMO.getObject();
            op.addOperation(new Delta.Model.BaseOperation.SetRemove(games, game));
        }

        public void visit(MMEngineAddNodeInstance op) {
            IMetaObject engineMO = op.getEngine();
            ID engineId = engineMO.getKey();
            Path engine = new Path(engineId);
            MMEngine eo = (MMEngine)engineMO.getObject();
            Path state = new Path(eo.getState().getMetaObject().getKey());
            IMetaObject nMO = op.getN();
            ID nId = nMO.getKey();
            Path n = new Path(nId);
            Node no = (Node)nMO.getObject();
            IMetaObject niMO = op.getNi();
            ID niId = niMO.getKey();
            Path ni = new Path(niId);
            NodeInstance nio = (NodeInstance)niMO.getObject();
            op.addOperation(new Delta.Model.BaseOperation.MapAdd(state, n));
            op.addOperation(new Delta.Model.BaseOperation.MapSet(state, n, ni));
        }

        /// <summary>
        /// Reverses adding a node instance in mirrored order. It first sets the node's entry to
        /// Null, then removes the key, so the value is cleared while the key still exists. The node
        /// instance itself is neither read nor deleted here.
        /// </summary>
        public void visit(MMEngineRemoveNodeInstance op) {
            IMetaObject engineMO = op.getEngine();
            ID engineId = engineMO.getKey();
            Path engine = new Path(engineId);
            MMEngine eo = (MMEngine)engineMO.getObject();
            Path state = new Path(eo.getState().getMetaObject().getKey());
            IMetaObject nMO = op.getN();
            ID nId = nMO.getKey();
            Path n = new Path(nId);
            Node no = (Node)nMO.getObject();
            op.addOperation(new Delta.Model.BaseOperation.MapSet(state, n, NullValue.Null));
            op.addOperation(new Delta.Model.BaseOperation.MapRemove(state, n));
        }

        /// <summary>
        /// Appends no base operations for a step.
        /// </summary>
        public void visit(MMEngineStep op) {
        }

        public void visit(MMEngineCheckNext op) {
        }

        /// <summary>
        /// Stores the engine's current change flag, encoded, on the operation, then sets the field
        /// to the requested value. Other engine fields are untouched.
        /// </summary>
        public void visit(MMEngineSetChange op) {
            IMetaObject engineMO = op.getEngine();
            ID engineId = engineMO.getKey();
            Path engine = new Path(engineId);
            MMEngine eo = (MMEngine)engineMO.getObject();
            BoolValue change = op.getChange();
            op.setOldChange(Patcher.encode(eo.change));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(engine, MMEngineChangeField, change));
        }

        /// <summary>
        /// Appends no base operations for preparing work.
        /// </summary>
        public void visit(MMEnginePrepareWork op) {
        }

        public void visit(MMEngineStepPushAll op) {
        }

        public void visit(MMEngineStepPushAny op) {
        }

        public void visit(MMEngineStepPullAll op) {
        }

        public void visit(MMEngineStepPullAny op) {
        }
        
        /// <summary>
        /// Removes the entry at the operation's position from the engine's pullAllWork list. The
        /// position is passed through unchanged and is not checked against the list length here.
        /// This method and the three after it differ only in which of the four work lists they
        /// address.
        /// </summary>
        public void visit(MMEngineRemovePullAllWork op) {
            IMetaObject engineMO = op.getEngine();
            ID engineId = engineMO.getKey();
            Path engine = new Path(engineId);
            MMEngine eo = (MMEngine)engineMO.getObject();
            Path pullAllWork = new Path(eo.getPullAllWork().getMetaObject().getKey());
            IntValue pos = op.getPos();
            op.addOperation(new Delta.Model.BaseOperation.ListRemove(pullAllWork, pos));
        }

        /// <summary>
        /// Same as the pullAllWork removal, but targets the pullAnyWork list that the engine
        /// currently references.
        /// </summary>
        public void visit(MMEngineRemovePullAnyWork op) {
            IMetaObject engineMO = op.getEngine();
            ID engineId = engineMO.getKey();
            Path engine = new Path(engineId);
            MMEngine eo = (MMEngine)engineMO.getObject();
            Path pullAnyWork = new Path(eo.getPullAnyWork().getMetaObject().getKey());
            IntValue pos = op.getPos();
            op.addOperation(new Delta.Model.BaseOperation.ListRemove(pullAnyWork, pos));
        }

        /// <summary>
        /// Same pattern applied to the pushAllWork list. The position is forwarded to ListRemove
        /// unchanged.
        /// </summary>
        public void visit(MMEngineRemovePushAllWork op) {
            IMetaObject engineMO = op.getEngine();
            ID engineId = engineMO.getKey();
            Path engine = new Path(engineId);
            MMEngine eo = (MMEngine)engineMO.getObject();
            Path pushAllWork = new Path(eo.getPushAllWork().getMetaObject().getKey());
            IntValue pos = op.getPos();
            op.addOperation(new Delta.Model.BaseOperation.ListRemove(pushAllWork, pos));
        }

        /// <summary>
        /// Same pattern applied to the pushAnyWork list. The position is forwarded to ListRemove
        /// unchanged.
        /// </summary>
        public void visit(MMEngineRemovePushAnyWork op) {
            IMetaObject engineMO = op.getEngine();
            ID engineId = engineMO.getKey();
            Path engine = new Path(engineId);
            MMEngine eo = (MMEngine)engineMO.getObject();
            Path pushAnyWork = new Path(eo.getPushAnyWork().getMetaObject().getKey());
            IntValue pos = op.getPos();
            op.addOperation(new Delta.Model.BaseOperation.ListRemove(pushAnyWork, pos));
        }

        /// <summary>
        /// Appends the node instance's path to the end of the engine's pullAllWork list with
        /// ListPush. No position is given, so repeated adds queue entries in call order. This
        /// method and the three after it differ only in which list they target.
        /// </summary>
        public void visit(MMEngineAddPullAllWork op) {
            IMetaObject engineMO = op.getEngine();
            ID engineId = engineMO.getKey();
            Path engine = new Path(engineId);
            MMEngine eo = (MMEngine)engineMO.getObject();
            Path pullAllWork = new Path(eo.getPullAllWork().getMetaObject().getKey());
            IMetaObject niMO = op.getNi();
            ID niId = niMO.getKey();
            Path ni = new Path(niId);
            NodeInstance nio = (NodeInstance)niMO.getObject();
            op.addOperation(new Delta.Model.BaseOperation.ListPush(pullAllWork, ni));
        }

        /// <summary>
        /// Pushes the node instance's path onto the engine's pullAnyWork list.
        /// </summary>
        public void visit(MMEngineAddPullAnyWork op) {
            IMetaObject engineMO = op.getEngine();
            ID engineId = engineMO.getKey();
            Path engine = new Path(engineId);
            MMEngine eo = (MMEngine)engineMO.getObject();
            Path pullAnyWork = new Path(eo.getPullAnyWork().getMetaObject().getKey());
            IMetaObject niMO = op.getNi();
            ID niId = niMO.getKey();
            Path ni = new Path(niId);
            NodeInstance nio = (NodeInstance)niMO.getObject();
            op.addOperation(new Delta.Model.BaseOperation.ListPush(pullAnyWork, ni));
        }

        /// <summary>
        /// Pushes the node instance's path onto the engine's pushAllWork list.
        /// </summary>
        public void visit(MMEngineAddPushAllWork op) {
            IMetaObject engineMO = op.getEngine();
            ID engineId = engineMO.getKey();
            Path engine = new Path(engineId);
            MMEngine eo = (MMEngine)engineMO.getObject();
            Path pushAllWork = new Path(eo.getPushAllWork().getMetaObject().getKey());
            IMetaObject niMO = op.getNi();
            ID niId = niMO.getKey();
            Path ni = new Path(niId);
            NodeInstance nio = (NodeInstance)niMO.getObject();
            op.addOperation(new Delta.Model.BaseOperation.ListPush(pushAllWork, ni));
        }

        /// <summary>
        /// Pushes the node instance's path onto the engine's pushAnyWork list.
        /// </summary>
        public void visit(MMEngineAddPushAnyWork op) {
            IMetaObject engineMO = op.getEngine();
            ID engineId = engineMO.getKey();
            Path engine = new Path(engineId);
            MMEngine eo = (MMEngine)engineMO.getObject();
            Path pushAnyWork = new Path(eo.getPushAnyWork().getMetaObject().getKey());
            IMetaObject niMO = op.getNi();
            ID niId = niMO.getKey();
            Path ni = new Path(niId);
            NodeInstance nio = (NodeInstance)niMO.getObject();
            op.addOperation(new Delta.Model.BaseOperation.ListPush(pushAnyWork, ni));
        }

        /// <summary>
        /// Appends no base operations for activation.
        /// </summary>
        public void visit(MMEngineActivate op) {
        }

        public void visit(MMEngineFlow op) {
        }
        
        public void visit(MMEngineSuccess op) {
        }

        public void visit(MMEngineTriggerEdge op) {
        }

        public void visit(MMEngineFailure op) {
        }

        public void visit(MMEnginePrevention op) {
        }
        
        /// <summary>
        /// Appends no base operations for this operation. Node instances are deleted through the
        /// pool, source and drain specific visits.
        /// </summary>
        public void visit(NodeInstanceDelete op) {
        }

        public void visit(NodeInstanceSetTriggered op) {
        }

        public void visit(NodeInstanceAddAmount op) {
        }
        
        public void visit(NodeInstanceRemoveAmount op) {
        }
        
        /// <summary>
        /// Creates a pool node instance with four operations: the create, node set to the diagram
        /// node's path, triggered false and amount as IntValue(0). It has one more field than the
        /// source and drain creates.
        /// </summary>
        public void visit(PoolNodeInstanceCreate op) {
            ID objId = op.getPni().getKey();
            Path obj = new Path(objId);
            IMetaObject engineMO = op.getEngine();
            Path engine = new Path(engineMO.getKey());
            MMEngine eo = (MMEngine)engineMO.getObject();
            IMetaObject nodeMO = op.getNode();
            Value node = new Path(nodeMO.getKey());
            Node no = (Node)nodeMO.getObject();
            op.getAmount();
            op.addOperation(new Delta.Model.BaseOperation.ObjectCreate(objId, PoolNodeInstanceType));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(obj, PoolNodeInstanceNodeField, node));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(obj, PoolNodeInstanceTriggeredField, new BoolValue(false)));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(obj, PoolNodeInstanceAmountField, new IntValue(0)));
        }

        /// <summary>
        /// Records the old node, or null, and the current amount encoded as a base value. It then
        /// resets node to Null, triggered to false and amount to 0 before deleting the object. That
        /// adds four sets-and-delete operations in total, with the delete last.
        /// </summary>
        public void visit(PoolNodeInstanceDelete op) {
            IMetaObject pniMO = op.getPni();
            ID pniId = pniMO.getKey();
            Path pni = new Path(pniId);
            PoolNodeInstance pnio = (PoolNodeInstance)pniMO.getObject();
            if (pnio.node != null) {
                op.setOldNode(pnio.node.getMetaObject());
            } else {
                op.setOldNode(null);
            }
            op.setOldAmount(Patcher.encode(pnio.amount));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(pni, PoolNodeInstanceNodeField, NullValue.Null));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(pni, PoolNodeInstanceTriggeredField, new BoolValue(false)));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(pni, PoolNodeInstanceAmountField, new IntValue(0)));
            op.addOperation(new Delta.Model.BaseOperation.ObjectDelete(pniId, PoolNodeInstanceType));
        }

        /// <summary>
        /// Stores the pool instance's current triggered flag, encoded, then sets the field to the
        /// operation's new value.
        /// </summary>
        public void visit(PoolNodeInstanceSetTriggered op) {
            IMetaObject pniMO = op.getPni();
            Path pni = new Path(pniMO.getKey());
            PoolNodeInstance pnio = (PoolNodeInstance)pniMO.getObject();
            BoolValue triggered = op.getTriggered();
            op.setOldTriggered(Patcher.encode(pnio.triggered));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(pni, PoolNodeInstanceTriggeredField, triggered));
        }

        /// <summary>
        /// Stores the current amount, encoded, on the operation before setting the amount field to
        /// the requested IntValue. For example, with a pool holding 3 and a request for 5, 3 is
        /// recorded as the old amount and one ObjectSet to 5 is appended.
        /// </summary>
        public void visit(PoolNodeInstanceSetAmount op) {
            IMetaObject pniMO = op.getPni();
            Path pni = new Path(pniMO.getKey());
            PoolNodeInstance pnio = (PoolNodeInstance)pniMO.getObject();
            IntValue amount = op.getAmount();
            op.setOldAmount(Patcher.encode(pnio.amount));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(pni, PoolNodeInstanceAmountField, amount));
        }

        /// <summary>
        /// Creates a source node instance: create under the instance key, node set to the diagram
        /// node's path, triggered false. This is the same three-step shape as the drain create.
        /// </summary>
        public void visit(SourceNodeInstanceCreate op) {
            ID objId = op.getSni().getKey();
            Path obj = new Path(objId);
            IMetaObject engineMO = op.getEngine();
            Path engine = new Path(engineMO.getKey());
            MMEngine eo = (MMEngine)engineMO.getObject();
            IMetaObject nodeMO = op.getNode();
            Value node = new Path(nodeMO.getKey());
            Node no = (Node)nodeMO.getObject();
            op.addOperation(new Delta.Model.BaseOperation.ObjectCreate(objId, SourceNodeInstanceType));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(obj, SourceNodeInstanceNodeField, node));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(obj, SourceNodeInstanceTriggeredField, new BoolValue(false)));
        }

        /// <summary>
        /// Records the old node, or null, clears node and triggered, then deletes the source
        /// instance last.
        /// </summary>
        public void visit(SourceNodeInstanceDelete op) {
            IMetaObject sniMO = op.getSni();
            ID sniId = sniMO.getKey();
            Path sni = new Path(sniId);
            SourceNodeInstance snio = (SourceNodeInstance)sniMO.getObject();
            if (snio.node != null) {
                op.setOldNode(snio.node.getMetaObject());
            } else {
                op.setOldNode(null);
            }
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(sni, SourceNodeInstanceNodeField, NullValue.Null));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(sni, SourceNodeInstanceTriggeredField, new BoolValue(false)));
            op.addOperation(new Delta.Model.BaseOperation.ObjectDelete(sniId, SourceNodeInstanceType));
        }

        /// <summary>
        /// Stores the source instance's current triggered flag, encoded, then sets it to the
        /// operation's value.
        /// </summary>
        public void visit(SourceNodeInstanceSetTriggered op) {
            IMetaObject sniMO = op.getSni();
            Path sni = new Path(sniMO.getKey());
            SourceNodeInstance snio = (SourceNodeInstance)sniMO.getObject();
            BoolValue triggered = op.getTriggered();
            op.setOldTriggered(Patcher.encode(snio.triggered));
            op.addOperation(new Delta.Model.BaseOperation.ObjectSet(sni, SourceNodeInstanceTriggeredField, triggered));
        }

        /// <summary>
        /// Each model type and field in the table below gets a CLR Type, a StringValue holding that
        /// Type's ToString() text, and for fields a Field with the model field name. The visit
        /// methods pass the type strings to create and delete, and the Field values to the sets.
        /// These names must match the field names the model objects use.
        /// </summary>
        private static readonly Type DrainNodeInstanceObjectType = typeof(DrainNodeInstance);
        /// <summary>
        /// Type.ToString() yields the namespace-qualified type name. This string is the type tag
        /// that ObjectCreate and ObjectDelete carry for a drain node instance.
        /// </summary>
        private static readonly Delta.Model.BaseType.StringValue DrainNodeInstanceType = new Delta.Model.BaseType.StringValue(DrainNodeInstanceObjectType.ToString());

        private static readonly Type DrainNodeInstanceNodeObjectType = typeof(Node);
        private static readonly Delta.Model.BaseType.StringValue DrainNodeInstanceNodeType = new Delta.Model.BaseType.StringValue(DrainNodeInstanceNodeObjectType.ToString());
        /// <summary>
        /// Pool, source and drain instances each build their own Field("node"). The three carry the
        /// same name but are separate instances.
        /// </summary>
        private static readonly Field DrainNodeInstanceNodeField = new Field("node");

        private static readonly Type DrainNodeInstanceTriggeredObjectType = typeof(bool);
        /// <summary>
        /// For a bool field the string is "System.Boolean", since typeof(bool).ToString() returns
        /// the CLR name.
        /// </summary>
        private static readonly Delta.Model.BaseType.StringValue DrainNodeInstanceTriggeredType = new Delta.Model.BaseType.StringValue(DrainNodeInstanceTriggeredObjectType.ToString());
        private static readonly Field DrainNodeInstanceTriggeredField = new Field("triggered");

        private static readonly Type MMEngineObjectType = typeof(MMEngine);
        private static readonly Delta.Model.BaseType.StringValue MMEngineType = new Delta.Model.BaseType.StringValue(MMEngineObjectType.ToString());

        private static readonly Type MMEngineMetaObjectObjectType = typeof(Delta.Model.BaseType.IMetaObject);
        private static readonly Delta.Model.BaseType.StringValue MMEngineMetaObjectType = new Delta.Model.BaseType.StringValue(MMEngineMetaObjectObjectType.ToString());
        private static readonly Field MMEngineMetaObjectField = new Field("metaObject");

        private static readonly Type MMEngineStateObjectType = typeof(Delta.Model.BaseType.Map<Delta.LiveMM.Diagram.Model.Node, Delta.LiveMM.RTState.Model.NodeInstance>);
        /// <summary>
        /// For a closed generic type, ToString() gives the generic name with an arity suffix and
        /// bracketed arguments. Here that is
        /// "Delta.Model.BaseType.Map`2[Delta.LiveMM.Diagram.Model.Node,Delta.LiveMM.RTState.Model.NodeInstance]".
        /// </summary>
        private static readonly Delta.Model.BaseType.StringValue MMEngineStateType = new Delta.Model.BaseType.StringValue(MMEngineStateObjectType.ToString());
        private static readonly Field MMEngineStateField = new Field("state");

        private static readonly Type MMEngineGamesObjectType = typeof(Delta.Model.BaseType.Set<VieGame>);
        private static readonly Delta.Model.BaseType.StringValue MMEngineGamesType = new Delta.Model.BaseType.StringValue(MMEngineGamesObjectType.ToString());
        private static readonly Field MMEngineGamesField = new Field("games");

        /// <summary>
        /// The four work-list entries all use List&lt;NodeInstance&gt;, so their four type strings
        /// are identical. The work lists created for one engine are told apart only by their keys
        /// and by the engine field that references each one.
        /// </summary>
        private static readonly Type MMEnginePullAllWorkObjectType = typeof(Delta.Model.BaseType.List<Delta.LiveMM.RTState.Model.NodeInstance>);
        private static readonly Delta.Model.BaseType.StringValue MMEnginePullAllWorkType = new Delta.Model.BaseType.StringValue(MMEnginePullAllWorkObjectType.ToString());
        private static readonly Field MMEnginePullAllWorkField = new Field("pullAllWork");

        private static readonly Type MMEnginePullAnyWorkObjectType = typeof(Delta.Model.BaseType.List<Delta.LiveMM.RTState.Model.NodeInstance>);
        private static readonly Delta.Model.BaseType.StringValue MMEnginePullAnyWorkType = new Delta.Model.BaseType.StringValue(MMEnginePullAnyWorkObjectType.ToString());
        private static readonly Field MMEnginePullAnyWorkField = new Field("pullAnyWork");

        private static readonly Type MMEnginePushAllWorkObjectType = typeof(Delta.Model.BaseType.List<Delta.LiveMM.RTState.Model.NodeInstance>);
        private static readonly Delta.Model.BaseType.StringValue MMEnginePushAllWorkType = new Delta.Model.BaseType.StringValue(MMEnginePushAllWorkObjectType.ToString());
        private static readonly Field MMEnginePushAllWorkField = new Field("pushAllWork");

        private static readonly Type MMEnginePushAnyWorkObjectType = typeof(Delta.Model.BaseType.List<Delta.LiveMM.RTState.Model.NodeInstance>);
        private static readonly Delta.Model.BaseType.StringValue MMEnginePushAnyWorkType = new Delta.Model.BaseType.StringValue(MMEnginePushAnyWorkObjectType.ToString());
        private static readonly Field MMEnginePushAnyWorkField = new Field("pushAnyWork");

        private static readonly Type MMEngineProgramObjectType = typeof(Delta.LiveMM.Diagram.Model.Program);
        private static readonly Delta.Model.BaseType.StringValue MMEngineProgramType = new Delta.Model.BaseType.StringValue(MMEngineProgramObjectType.ToString());
        /// <summary>
        /// The program field holds a path to a Program meta object. It is set on engine creation
        /// and cleared to Null on engine deletion.
        /// </summary>
        private static readonly Field MMEngineProgramField = new Field("program");

        private static readonly Type MMEngineChangeObjectType = typeof(bool);
        private static readonly Delta.Model.BaseType.StringValue MMEngineChangeType = new Delta.Model.BaseType.StringValue(MMEngineChangeObjectType.ToString());
        /// <summary>
        /// The change field holds a bool, written as BoolValue on create, delete and set-change.
        /// </summary>
        private static readonly Field MMEngineChangeField = new Field("change");

        private static readonly Type MMEngineEvalContextObjectType = typeof(EvalContext);
        private static readonly Delta.Model.BaseType.StringValue MMEngineEvalContextType = new Delta.Model.BaseType.StringValue(MMEngineEvalContextObjectType.ToString());
        private static readonly Field MMEngineEvalContextField = new Field("evalContext");

        private static readonly Type MMEngineFlowsObjectType = typeof(Delta.Model.BaseType.List<Flow>);
        private static readonly Delta.Model.BaseType.StringValue MMEngineFlowsType = new Delta.Model.BaseType.StringValue(MMEngineFlowsObjectType.ToString());
        /// <summary>
        /// The flows field is set to Null both when an engine is created and when it is deleted.
        /// </summary>
        private static readonly Field MMEngineFlowsField = new Field("flows");

        /// <summary>
        /// Random resolves to System.Random through the System import, giving the type string
        /// "System.Random".
        /// </summary>
        private static readonly Type MMEngineRandomObjectType = typeof(Random);
        private static readonly Delta.Model.BaseType.StringValue MMEngineRandomType = new Delta.Model.BaseType.StringValue(MMEngineRandomObjectType.ToString());
        /// <summary>
        /// The random field is written only once, set to Null during engine creation.
        /// </summary>
        private static readonly Field MMEngineRandomField = new Field("random");

        private static readonly Type NodeInstanceObjectType = typeof(Delta.LiveMM.RTState.Model.NodeInstance);
        private static readonly Delta.Model.BaseType.StringValue NodeInstanceType = new Delta.Model.BaseType.StringValue(NodeInstanceObjectType.ToString());

        private static readonly Type NodeInstanceMetaObjectObjectType = typeof(Delta.Model.BaseType.IMetaObject);
        private static readonly Delta.Model.BaseType.StringValue NodeInstanceMetaObjectType = new Delta.Model.BaseType.StringValue(NodeInstanceMetaObjectObjectType.ToString());
        private static readonly Field NodeInstanceMetaObjectField = new Field("metaObject");

        private static readonly Type PoolNodeInstanceObjectType = typeof(PoolNodeInstance);
        private static readonly Delta.Model.BaseType.StringValue PoolNodeInstanceType = new Delta.Model.BaseType.StringValue(PoolNodeInstanceObjectType.ToString());

        private static readonly Type PoolNodeInstanceNodeObjectType = typeof(Node);
        private static readonly Delta.Model.BaseType.StringValue PoolNodeInstanceNodeType = new Delta.Model.BaseType.StringValue(PoolNodeInstanceNodeObjectType.ToString());
        private static readonly Field PoolNodeInstanceNodeField = new Field("node");

        private static readonly Type PoolNodeInstanceTriggeredObjectType = typeof(bool);
        private static readonly Delta.Model.BaseType.StringValue PoolNodeInstanceTriggeredType = new Delta.Model.BaseType.StringValue(PoolNodeInstanceTriggeredObjectType.ToString());
        private static readonly Field PoolNodeInstanceTriggeredField = new Field("triggered");

        /// <summary>
        /// For the pool's amount the type string is "System.Int32", and the field is always written
        /// with IntValue.
        /// </summary>
        private static readonly Type PoolNodeInstanceAmountObjectType = typeof(int);
        private static readonly Delta.Model.BaseType.StringValue PoolNodeInstanceAmountType = new Delta.Model.BaseType.StringValue(PoolNodeInstanceAmountObjectType.ToString());
        private static readonly Field PoolNodeInstanceAmountField = new Field("amount");

        private static readonly Type SourceNodeInstanceObjectType = typeof(SourceNodeInstance);
        private static readonly Delta.Model.BaseType.StringValue SourceNodeInstanceType = new Delta.Model.BaseType.StringValue(SourceNodeInstanceObjectType.ToString());

        private static readonly Type SourceNodeInstanceNodeObjectType = typeof(Node);
        private static readonly Delta.Model.BaseType.StringValue SourceNodeInstanceNodeType = new Delta.Model.BaseType.StringValue(SourceNodeInstanceNodeObjectType.ToString());
        private static readonly Field SourceNodeInstanceNodeField = new Field("node");

        private static readonly Type SourceNodeInstanceTriggeredObjectType = typeof(bool);
        private static readonly Delta.Model.BaseType.StringValue SourceNodeInstanceTriggeredType = new Delta.Model.BaseType.StringValue(SourceNodeInstanceTriggeredObjectType.ToString());
        /// <summary>
        /// Source instances carry only node and triggered fields, matching the two sets appended
        /// after their create.
        /// </summary>
        private static readonly Field SourceNodeInstanceTriggeredField = new Field("triggered");
    }
}
