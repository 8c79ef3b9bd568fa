/*
 * Relays runtime-state operations to registered MMEngineListener observers. notify first lets the
 * operation dispatch to its visit overload. That overload resolves the operation's references with
 * getObject or getValue and calls a specific listener method only on listeners whose getMMEngine()
 * equals, by ==, the engine the operation names. After that, every registered listener gets
 * onUpdate, whatever the operation type, so overloads with empty bodies produce onUpdate alone.
 * Listeners are held in one list that addObserver and removeObserver change and that every loop
 * reads through listeners.copy().
 */
namespace Delta.LiveMM.RTState.Runtime {
    using D = Delta;
    using M = Model;
    using Rto = Operation;
    using Lis = RTState.Listener;

    using Delta.LiveMM.RTState.Listener;
    using Delta.LiveMM.RTState.Operation;
    using Delta.LiveMM.RTState.Model;
    using Delta.LiveMM.Diagram.Model;
    using Delta.Model.BaseType;

    public class Notifier : Delta.LiveMM.RTState.Operation.IVisitor {

        #region Attributes

        /// <summary>
        /// Holds observers for all engines; filtering by engine happens per callback, not at
        /// registration.
        /// </summary>
        private readonly List<MMEngineListener> listeners;

        #endregion Attributes

        public Notifier() {
            listeners = new List<MMEngineListener>();
        }

        /// <summary>
        /// The event-specific callback from accept runs before onUpdate, so a listener receives the
        /// specific call ahead of the general one.
        /// </summary>
        public void notify(IOperation evt) {
            evt.accept(this);
            // onUpdate is not filtered by engine, so a listener for one engine is also called for
            // operations on other engines.
            foreach (MMEngineListener listener in listeners.copy()) {
                listener.onUpdate();
            }
        }

        /// <summary>
        /// Only listeners registered here receive callbacks; engine filtering is left to each visit
        /// overload.
        /// </summary>
        public void addObserver(MMEngineListener listener) {
            listeners.add(listener);
        }

        public void removeObserver(MMEngineListener listener) {
            listeners.remove(listener);
        }

        /// <summary>
        /// The node passed to the listener is read from the resolved instance's node field, not
        /// from the operation's node argument.
        /// </summary>
        public void visit(DrainNodeInstanceCreate op) {
            MMEngine engine = (MMEngine) op.getEngine().getObject();
            DrainNodeInstance dni = (DrainNodeInstance) op.getDni().getObject();
            foreach (MMEngineListener listener in listeners.copy()) {
                if (listener.getMMEngine() == engine) {
                    listener.onDrainInstanceCreate(dni, dni.node);
                }
            }
        }

        /// <summary>
        /// Language passes delete operations here from notifyScheduled rather than notifyCommitted.
        /// </summary>
        public void visit(DrainNodeInstanceDelete op) {
            MMEngine engine = (MMEngine)op.getEngine().getObject();
            DrainNodeInstance dni = (DrainNodeInstance)op.getDni().getObject();
            foreach (MMEngineListener listener in listeners.copy()) {
                if (listener.getMMEngine() == engine) {
                    listener.onDrainInstanceDelete(dni, dni.node);
                }
            }
        }

        /// <summary>
        /// Empty overloads like this one, down to MMEngineAddPushAnyWork, leave the listener with
        /// only the onUpdate that notify sends afterward.
        /// </summary>
        public void visit(DrainNodeInstanceSetTriggered op) {
        }

        public void visit(MMEngineCreate op) {
        }

        public void visit(MMEngineDelete op) {
        }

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

        public void visit(MMEngineAddGame op) {
        }

        public void visit(MMEngineRemoveGame op) {
        }

        public void visit(MMEngineAddNodeInstance op) {
        }

        public void visit(MMEngineRemoveNodeInstance op) {
        }

        public void visit(MMEngineStep op) {
        }

        public void visit(MMEngineCheckNext op) {
        }

        public void visit(MMEngineSetChange op) {
        }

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

        public void visit(MMEngineRemovePullAllWork op) {
        }

        public void visit(MMEngineRemovePullAnyWork op) {
        }

        public void visit(MMEngineRemovePushAllWork op) {
        }

        public void visit(MMEngineRemovePushAnyWork op) {
        }

        public void visit(MMEngineAddPullAllWork op) {
        }

        public void visit(MMEngineAddPullAnyWork op) {
        }

        public void visit(MMEngineAddPushAllWork op) {
        }

        public void visit(MMEngineAddPushAnyWork op) {
        }

        /// <summary>
        /// Act and How come from getValue and are cast from the values the operation holds, rather
        /// than being resolved as model objects.
        /// </summary>
        public void visit(MMEngineActivate op) {
            MMEngine engine = (MMEngine)op.getEngine().getObject();
            NodeInstance ni         = (NodeInstance)   op.getNi().getObject();
            Act act = (Act) op.getAct().getValue();
            How how = (How) op.getHow().getValue();

            foreach (MMEngineListener listener in listeners.copy()) {
                if (listener.getMMEngine() == engine) {
                    listener.onActivate(ni, act, how);
                }
            }


        }

        /// <summary>
        /// amount is read as an int from the operation and handed on together with both endpoint
        /// instances and the edge.
        /// </summary>
        public void visit(MMEngineFlow op) {

            MMEngine engine = (MMEngine)op.getEngine().getObject();
            Edge edge               = (Edge)         op.getEdge().getObject();
            NodeInstance source     = (NodeInstance) op.getSrcNodeInstance().getObject();
            NodeInstance target     = (NodeInstance) op.getTgtNodeInstance().getObject();
            int amount              = op.getAmount().getValue();

            foreach (MMEngineListener listener in listeners.copy()) {
                if (listener.getMMEngine() == engine) {
                    listener.onFlow(source, edge, target, amount);               
                }
            }
        }

        public void visit(MMEngineSuccess op) {
            MMEngine engine = (MMEngine)op.getEngine().getObject();
            NodeInstance ni = (NodeInstance) op.getNi().getObject();

            foreach (MMEngineListener listener in listeners.copy()) {
                if (listener.getMMEngine() == engine) {
                    listener.onSuccess(ni);
                }
            }
        }

        public void visit(MMEngineTriggerEdge op) {
            MMEngine engine = (MMEngine)op.getEngine().getObject();
            NodeInstance ni = (NodeInstance) op.getNi().getObject();
            Edge edge = (Edge) op.getEdge().getObject();

            foreach (MMEngineListener listener in listeners.copy()) {
                if (listener.getMMEngine() == engine) {
                    listener.onTriggerEdge(ni, edge);
                }
            }
        }

        public void visit(MMEngineFailure op) {
            MMEngine engine = (MMEngine)op.getEngine().getObject();
            NodeInstance ni = (NodeInstance) op.getNi().getObject();

            foreach (MMEngineListener listener in listeners.copy()) {
                if (listener.getMMEngine() == engine) {
                    listener.onFailure(ni);
                }
            }
        }

        /// <summary>
        /// Prevention and the NodeInstance operations below raise no specific callback, only
        /// onUpdate.
        /// </summary>
        public void visit(MMEnginePrevention op) {
        }

        public void visit(NodeInstanceDelete op) {
        }

        public void visit(NodeInstanceSetTriggered op) {
        }

        public void visit(NodeInstanceAddAmount op) {
        }

        public void visit(NodeInstanceRemoveAmount op) {
        }

        /// <summary>
        /// The amount reported is the resolved instance's amount field, not an amount argument of
        /// the operation.
        /// </summary>
        public void visit(PoolNodeInstanceCreate op) {
            MMEngine engine = (MMEngine)op.getEngine().getObject();
            PoolNodeInstance pni = (PoolNodeInstance)op.getPni().getObject();
            foreach (MMEngineListener listener in listeners.copy()) {
                if (listener.getMMEngine() == engine) {
                    listener.onPoolInstanceCreate(pni, pni.node, pni.amount);
                }
            }
        }

        public void visit(PoolNodeInstanceDelete op) {
            MMEngine engine = (MMEngine)op.getEngine().getObject();
            PoolNodeInstance pni = (PoolNodeInstance)op.getPni().getObject();
            foreach (MMEngineListener listener in listeners.copy()) {
                if (listener.getMMEngine() == engine) {
                    listener.onPoolInstanceDelete(pni, pni.node, pni.amount);
                }
            }
        }

        public void visit(PoolNodeInstanceSetTriggered op) {
        }

        /// <summary>
        /// Unlike create and delete, the amount reported here is the operation's amount, not
        /// pni.amount.
        /// </summary>
        public void visit(PoolNodeInstanceSetAmount op) {
            MMEngine engine = (MMEngine) op.getEngine().getObject();
            PoolNodeInstance pni = (PoolNodeInstance) op.getPni().getObject();
            int amount = op.getAmount().getValue();
            foreach (MMEngineListener listener in listeners.copy()) {
                if (listener.getMMEngine() == engine) {
                    listener.onPoolInstanceSetAmount(pni, amount);
                }
            }
                
        }

        /// <summary>
        /// Source instances report only the instance and its node, with no amount.
        /// </summary>
        public void visit(SourceNodeInstanceCreate op) {
            MMEngine engine = (MMEngine)op.getEngine().getObject();
            SourceNodeInstance sni = (SourceNodeInstance)op.getSni().getObject();
            foreach (MMEngineListener listener in listeners.copy()) {
                if (listener.getMMEngine() == engine) {
                    listener.onSourceInstanceCreate(sni, sni.node);
                }
            }
        }

        public void visit(SourceNodeInstanceDelete op) {
            MMEngine engine = (MMEngine)op.getEngine().getObject();
            SourceNodeInstance sni = (SourceNodeInstance)op.getSni().getObject();
            foreach (MMEngineListener listener in listeners.copy()) {
                if (listener.getMMEngine() == engine) {
                    listener.onSourceInstanceDelete(sni, sni.node);
                }
            }
        }

        /// <summary>
        /// SetTriggered changes on source instances likewise raise only onUpdate.
        /// </summary>
        public void visit(SourceNodeInstanceSetTriggered op) {
        }
    }
}
