/*
 * Reacts to each runtime-state operation by reading the objects it refers to and queuing follow-up
 * operations as post effects, so one operation grows into a chain of smaller ones. When elements
 * are added to or removed from a program, node instances are created or deleted. Changes to a
 * pool's amount or limit become clamped amount updates, mirrored to every registered game. A user
 * trigger becomes an engine step, which prepares work, drains four work lists in random order
 * through activations, and repeats while activations fire trigger edges. Some engine fields are
 * written directly here and shared between visits: random, evalContext and flows. So
 * MMEngineCreate must come before stepping, and MMEnginePrepareWork must come before any
 * activation.
 */
using System;
using Delta.Model.DesignSpace;
using Delta.Runtime;
using Delta.LiveMM.Diagram.Operation;
using Delta.LiveMM.RTState.Model;
using Delta.LiveMM.RTState.Operation;
using Delta.LiveMM.Diagram.Model;
using Delta.LiveMM.Eval.Model;
using Delta.Game.Play.Model;
using Delta.Game.Play.Operation;
using Delta.Model.BaseType;

namespace Delta.LiveMM.RTState.Runtime
{
    public class PostMigrator: IPostMigrator, Delta.LiveMM.RTState.Operation.IVisitor
    {
        /// <summary>
        /// Used only to create fresh meta objects for new node instances; values are encoded
        /// through the static Patcher.encode instead.
        /// </summary>
        private readonly Patcher patcher;

        public PostMigrator(Patcher patcher)
        {
            this.patcher = patcher;
        }
        
        /// <summary>
        /// Events that are not runtime-state operations are ignored; for the rest, double dispatch
        /// through accept selects the matching visit overload below.
        /// </summary>
        public void postMigrate(Event evt)
        {
            if (evt is Delta.LiveMM.RTState.Operation.IOperation op)
            {
                op.accept(this);
            }
        }

        /// <summary>
        /// Like the other empty visitors in this class, this operation needs no follow-up and adds
        /// no post effects.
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

        /// <summary>
        /// Links the new engine to its program and then adds each of the program's current
        /// elements, so the MMEngineAddElement visitor creates their node instances.
        /// </summary>
        public void visit(MMEngineCreate op)
        {
            MMEngine engine = (MMEngine) op.getEngine().getObject();
            Program program = (Program) op.getProgram().getObject();
            op.addPostEffect(new ProgramAddEngine(program.getMetaObject(), engine.getMetaObject()));

            // Assigned directly on the engine rather than through an operation; the four Step
            // visitors draw their random work order from it.
            engine.random = new Random();
            
            foreach (var element in program.elements)
            {
                op.addPostEffect(new MMEngineAddElement(engine.getMetaObject(), element.getMetaObject()));
            }
        }

        public void visit(MMEngineDelete op)
        {
            
        }

        /// <summary>
        /// Handles a trigger by node name: unknown names and nodes not marked When.User are
        /// ignored; otherwise the node's instance is marked triggered and a full engine step is
        /// queued.
        /// </summary>
        public void visit(MMEngineTrigger op)
        {
            MMEngine engine = (MMEngine) op.getEngine().getObject();
            string name = op.getNodeName().getValue();
            var node = engine.program.getNode(name);
            if (node != null)
            {
                if (node.when == When.User)
                {

                    NodeInstance ni = null;
                    // A converter node gets no instance of its own in engine.state, since
                    // MMEngineAddElement creates none for it, so the instance stored for
                    // behavior.d is used, as in MMEngineSuccess.
                    if (node.behavior is ConverterBehavior behavior)
                    {
                        var driver = behavior.d;
                        ni = engine.state[driver];
                    }
                    else
                    {
                        ni = engine.state[node];
                    }

                    // Queued ahead of the step, whose MMEnginePrepareWork reads ni.isTriggered()
                    // to decide whether this instance gets work.
                    op.addPostEffect(new NodeInstanceSetTriggered(ni.getMetaObject(),
                        Patcher.encode(true)));
                    op.addPostEffect(new MMEngineStep(engine.getMetaObject()));
                    
                }
            }
        }
      
        /// <summary>
        /// Gives each new pool, source or drain node a fresh instance: a create operation followed
        /// by registering it in engine.state under its node. Other elements, including converter
        /// nodes and non-node elements, get no instance.
        /// </summary>
        public void visit(MMEngineAddElement op)
        {
            var engine = (MMEngine) op.getEngine().getObject();
            var element = (Element) op.getE().getObject();

            if (element is Node node)
            {
                // create node instance
                if (node.behavior is PoolBehavior pool)
                {
                    // The pool's initial amount; PoolNodeInstanceCreate turns it into a
                    // PoolNodeInstanceSetAmount, so a pool with at = 3 starts holding 3.
                    int at = pool.at;

                    var pni = patcher.createMetaObject<PoolNodeInstance>();
                    
                    op.addPostEffect(new PoolNodeInstanceCreate(pni, engine.getMetaObject(), node.getMetaObject(), 
                        Patcher.encode(at)));
                    op.addPostEffect(new MMEngineAddNodeInstance(engine.getMetaObject(), node.getMetaObject(), pni));
                }
                if (node.behavior is SourceBehavior source)
                {
                    
                    var sni = patcher.createMetaObject<SourceNodeInstance>();
                    
                    op.addPostEffect(new SourceNodeInstanceCreate(sni, engine.getMetaObject(), node.getMetaObject()));
                    op.addPostEffect(new MMEngineAddNodeInstance(engine.getMetaObject(), node.getMetaObject(), sni));
                }
                if (node.behavior is DrainBehavior drain)
                {
                    var dni = patcher.createMetaObject<DrainNodeInstance>();
                    
                    op.addPostEffect(new DrainNodeInstanceCreate(dni, engine.getMetaObject(), node.getMetaObject()));
                    op.addPostEffect(new MMEngineAddNodeInstance(engine.getMetaObject(), node.getMetaObject(), dni));
                }

            }
        }

        /// <summary>
        /// Applies a new amount to a pool's live instance, clamped to the max carried by the
        /// operation, and sends the same number to every registered game's view under the node's
        /// name. Nodes without a PoolNodeInstance are ignored.
        /// </summary>
        public void visit(MMEngineSetAt op)
        {
            var engine = (MMEngine) op.getEngine().getObject();
            var node = (Node) op.getN().getObject();
            var at = op.getAt().getValue();
            var max = op.getMax().getValue();
            // equivalent to Node.NoMax if we assume this is only called when the node is a pool node 
            if (max == 0)
            {
                max = Int32.MaxValue;
            }
            
            // in addition to update the node instance we should also:
            // -- for all games that are registered with the engine:
            //      update their token node instance view.
            var pni = engine.state[node] as PoolNodeInstance;
            
            if (pni != null)
            {
                // Example: at 7 with max 10 writes 7; at 12 with max 10 writes 10; with max 0,
                // read as Int32.MaxValue, any at is written unchanged.
                if (at <= max)
                {
                    op.addPostEffect(new PoolNodeInstanceSetAmount(pni.getMetaObject(), engine.getMetaObject(), Patcher.encode(at)));
                    
                    foreach (var game in engine.games)
                    {
                        op.addPostEffect(new VieGameUpdateAmount(game.getMetaObject(), Patcher.encode(node.name), Patcher.encode(at)));
                    }
                }
                else
                {
                    op.addPostEffect(new PoolNodeInstanceSetAmount(pni.getMetaObject(), engine.getMetaObject(), Patcher.encode(max)));
                    
                    foreach (var game in engine.games)
                    {
                        op.addPostEffect(new VieGameUpdateAmount(game.getMetaObject(), Patcher.encode(node.name), Patcher.encode(max)));
                    }
                }
            }
        }

        /// <summary>
        /// Clamps a pool instance's amount when its maximum drops below it, and updates every
        /// registered game with the clamped value; nodes without a pool instance are ignored.
        /// </summary>
        public void visit(MMEngineSetMax op)
        {
            var engine = (MMEngine) op.getEngine().getObject();
            var node = (Node) op.getN().getObject();
            var max = op.getMax().getValue();
            
            var pni = engine.state[node] as PoolNodeInstance;
            if (pni != null)
            {
                // Only a lower max changes anything: an amount of 8 with a new max of 5 becomes 5.
                // Raising the max, or a max of 0 (no maximum), leaves the amount as it is.
                if (max != 0 && pni.amount > max)
                {
                    op.addPostEffect(new PoolNodeInstanceSetAmount(pni.getMetaObject(), engine.getMetaObject(), Patcher.encode(max)));
                    foreach (var game in engine.games)
                    {
                        op.addPostEffect(new VieGameUpdateAmount(game.getMetaObject(), Patcher.encode(node.name), Patcher.encode(max)));
                    }
                }
            }
        }

        /// <summary>
        /// Removes a node's instance in two steps: it is unregistered from engine.state and then
        /// deleted, and NodeInstanceDelete expands the delete into the subtype-specific one.
        /// Converter nodes are skipped since they never get an instance, and non-node elements need
        /// nothing.
        /// </summary>
        public void visit(MMEngineRemoveElement op)
        {
            var engine = (MMEngine) op.getEngine().getObject();
            var element = (Element) op.getE().getObject();

            if (element is Node node)
            {
                if (!(node.behavior is ConverterBehavior))
                {
                    var ni = engine.state[node];
                    op.addPostEffect(new MMEngineRemoveNodeInstance(engine.getMetaObject(), node.getMetaObject(), ni.getMetaObject()));
                    op.addPostEffect(new NodeInstanceDelete(ni.getMetaObject(), engine.getMetaObject()));
                }
            }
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

        /// <summary>
        /// One engine step: build the work lists, drain them in a fixed phase order (pulls before
        /// pushes, All before Any), then decide whether another step is needed.
        /// </summary>
        public void visit(MMEngineStep op)
        {
            var engine = (MMEngine) op.getEngine().getObject();
            op.addPostEffect(new MMEnginePrepareWork(engine.getMetaObject()));
            op.addPostEffect(new MMEngineStepPullAll(engine.getMetaObject()));
            op.addPostEffect(new MMEngineStepPullAny(engine.getMetaObject()));
            op.addPostEffect(new MMEngineStepPushAll(engine.getMetaObject()));
            op.addPostEffect(new MMEngineStepPushAny(engine.getMetaObject()));

            // Cleared directly on the engine while the effects above are only queued;
            // MMEnginePrepareWork creates the fresh EvalContext that MMEngineActivate later
            // commits or rolls back.
            engine.evalContext = null;
            // Queued last, so it is handled after every activation of this step has had the chance
            // to set the change flag.
            op.addPostEffect(new MMEngineCheckNext(engine.getMetaObject()));

        }
        
        /// <summary>
        /// Repeats stepping until a step finishes with no change: the flag is reset before the next
        /// step is queued, and in this class only MMEngineSuccess sets it true again, when an
        /// activation fires trigger edges.
        /// </summary>
        public void visit(MMEngineCheckNext op)
        {
            var engine = (MMEngine) op.getEngine().getObject();
            if (engine.change)
            {
                op.addPostEffect(new MMEngineSetChange(engine.getMetaObject(), Patcher.encode(false)));
                op.addPostEffect(new MMEngineStep(engine.getMetaObject()));
            }
        }
        
        /// <summary>
        /// The flag it writes is read by MMEngineCheckNext; writing it needs no further follow-up.
        /// </summary>
        public void visit(MMEngineSetChange op)
        {
            
        }
        
        /// <summary>
        /// Builds the step's shared evaluation context, then sorts each instance that is triggered
        /// or automatic into the work list matching its node's act and how.
        /// </summary>
        public void visit(MMEnginePrepareWork op)
        {
            var engine = (MMEngine) op.getEngine().getObject();
            
            engine.evalContext = new EvalContext(engine);
            
            foreach (var ni in engine.state.Values)
            {
                var node = ni.getDefNode();
                How how = node.getHow();
                When when = node.getWhen();
                Act act = node.getAct();
                
                if (ni.isTriggered() || when == When.Auto)
                {
                    // Automatic nodes get a true-then-false pair of trigger updates, triggered
                    // ones get only the reset; either way the flag ends cleared, so a trigger is
                    // consumed by the step that picks it up.
                    if (when == When.Auto)
                    {
                        op.addPostEffect(new NodeInstanceSetTriggered(ni.getMetaObject(), Patcher.encode(true)));
                    }

                    op.addPostEffect(new NodeInstanceSetTriggered(ni.getMetaObject(), Patcher.encode(false)));
                    // add work for next step
                    if (act == Act.Pull && how == How.All)
                    {
                        op.addPostEffect(new MMEngineAddPullAllWork(engine.getMetaObject(), ni.getMetaObject()));
                    }
                    if (act == Act.Pull && how == How.Any)
                    {
                        op.addPostEffect(new MMEngineAddPullAnyWork(engine.getMetaObject(), ni.getMetaObject()));
                    }
                    if (act == Act.Push && how == How.All)
                    {
                        op.addPostEffect(new MMEngineAddPushAllWork(engine.getMetaObject(), ni.getMetaObject()));
                    }
                    if (act == Act.Push && how == How.Any)
                    {
                        op.addPostEffect(new MMEngineAddPushAnyWork(engine.getMetaObject(), ni.getMetaObject()));
                    }
                }
            }
        }

        /// <summary>
        /// Drains the push-all list one instance at a time: a random index picks the instance, its
        /// removal and activation are queued, and the same step operation is queued again. An empty
        /// list ends the chain. Example: with three entries, three activations follow before a
        /// fourth visit finds the list empty.
        /// </summary>
        public void visit(MMEngineStepPushAll op)
        {
            var engine = (MMEngine) op.getEngine().getObject();
            
           if (engine.pushAllWork.Count > 0)
           {
               int i = engine.random.Next(engine.pushAllWork.Count);
               var ni = engine.pushAllWork.ElementAt(i);
               // The removal carries both the index and the instance and is queued before the
               // repeat, so the next visit draws from the shortened list.
               op.addPostEffect(new MMEngineRemovePushAllWork(engine.getMetaObject(), Patcher.encode(i), ni.getMetaObject()));
               op.addPostEffect(new MMEngineActivate(engine.getMetaObject(), ni.getMetaObject(), Patcher.encode(Act.Push), Patcher.encode(How.All)));
               op.addPostEffect(new MMEngineStepPushAll(engine.getMetaObject()));
           } 
        }
        
        /// <summary>
        /// Same draining pattern as the push-all case, applied to the push-any list.
        /// </summary>
        public void visit(MMEngineStepPushAny op)
        {
            var engine = (MMEngine) op.getEngine().getObject();
            
            if (engine.pushAnyWork.Count > 0)
            {
                int i = engine.random.Next(engine.pushAnyWork.Count);
                var ni = engine.pushAnyWork.ElementAt(i);
                op.addPostEffect(new MMEngineRemovePushAnyWork(engine.getMetaObject(), Patcher.encode(i), ni.getMetaObject()));
                op.addPostEffect(new MMEngineActivate(engine.getMetaObject(), ni.getMetaObject(), Patcher.encode(Act.Push), Patcher.encode(How.Any)));
                op.addPostEffect(new MMEngineStepPushAny(engine.getMetaObject()));
            }
        }
        
        /// <summary>
        /// Same draining pattern for the pull-all list, which MMEngineStep runs before any push
        /// phase.
        /// </summary>
        public void visit(MMEngineStepPullAll op)
        {
            var engine = (MMEngine) op.getEngine().getObject();

            if (engine.pullAllWork.Count > 0)
            {
                int i = engine.random.Next(engine.pullAllWork.Count);
                var ni = engine.pullAllWork.ElementAt(i);
                op.addPostEffect(new MMEngineRemovePullAllWork(engine.getMetaObject(), Patcher.encode(i), ni.getMetaObject()));
                op.addPostEffect(new MMEngineActivate(engine.getMetaObject(), ni.getMetaObject(), Patcher.encode(Act.Pull), Patcher.encode(How.All)));
                op.addPostEffect(new MMEngineStepPullAll(engine.getMetaObject()));
            }
        }
        
        /// <summary>
        /// Same draining pattern for the pull-any list, run after pull-all and before both push
        /// phases.
        /// </summary>
        public void visit(MMEngineStepPullAny op)
        {
            var engine = (MMEngine) op.getEngine().getObject();

            if (engine.pullAnyWork.Count > 0)
            {
                int i = engine.random.Next(engine.pullAnyWork.Count);
                var ni = engine.pullAnyWork.ElementAt(i);
                op.addPostEffect(new MMEngineRemovePullAnyWork(engine.getMetaObject(), Patcher.encode(i), ni.getMetaObject()));
                op.addPostEffect(new MMEngineActivate(engine.getMetaObject(), ni.getMetaObject(), Patcher.encode(Act.Pull), Patcher.encode(How.Any)));
                op.addPostEffect(new MMEngineStepPullAny(engine.getMetaObject()));
            }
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
        /// Attempts one node instance's action. Blocking conditions are checked first, then each
        /// input edge (for a pull) or output edge (for a push) is stepped, then the outcome is
        /// committed or undone.
        /// </summary>
        public void visit(MMEngineActivate op)
        {
            var engine = (MMEngine) op.getEngine().getObject();
            var ni = (NodeInstance) op.getNi().getObject();
            Act act = (Act) op.getAct().getValue();
            How how = (How) op.getHow().getValue();
            
            Checker checker = new Checker();
            Evaluator evaluator = new Evaluator();

            // A Condition edge whose expression checks without errors and evaluates to false
            // blocks the activation: a prevention is queued and the method returns before any edge
            // is stepped or the eval context is committed or rolled back. Expressions with check
            // errors, a null result or a non-boolean value do not block.
            foreach (var edge in ni.getDefNode().conditions)
            {
                if (edge.t == EdgeT.Condition)
                {
                    checker.check(engine.program, edge.exp);
                    if (checker.getErrors().getCount() == 0)
                    {
                        var value = evaluator.eval(engine.evalContext, edge.exp);
                        if (value != null)
                        {
                            if (value is BoolVal b)
                            {
                                if (!b.val)
                                {
                                    op.addPostEffect(new MMEnginePrevention(engine.getMetaObject(), ni.getMetaObject(), edge.getMetaObject()));
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            
            // A fresh list for this activation; on success each entry becomes an MMEngineFlow, and
            // the field is set back to null at the end.
            engine.flows = new List<Flow>();
            
            Node node = ni.getDefNode();
            Set<Edge> edges = null;
            if (act == Act.Pull)
            {
                edges = node.getInput();
            }
            if (act == Act.Push)
            {
                edges = node.getOutput();
            }
            
            bool res = false;
            
            
            // Any starts false and needs one successful edge, except that a node with no edges in
            // that direction succeeds. All starts true and fails on the first failed edge, so a
            // node with no edges also succeeds.
            if (how == How.Any)
            {
                res = false;
                
                // special case
                if (edges.Count == 0)
                {
                    res = true;
                }
            }
            if (how == How.All)
            {
                res = true;
            }

            foreach (var edge in edges)
            {
                // stepEdge is called before combining, so for Any every edge is stepped even after
                // one has succeeded. For All the loop stops at the first failure: with edges e1
                // ok, e2 failing and e3, e3 is never stepped and res ends false.
                bool r = engine.stepEdge(edge, act, how);
                if (how == How.Any)
                {
                    res = res || r;
                }
                if (how == How.All)
                {
                    res = res && r;
                    if (!res)
                    {
                        // early exit
                        break;
                    }
                }
            }

            // On success the eval context is committed and each recorded flow is queued before
            // MMEngineSuccess, so amounts move before trigger edges fire. On failure the context
            // is rolled back and a failure is recorded with no flows.
            if (res)
            {
                // successful activation of ni
                engine.evalContext.commit();
                foreach (var flow in engine.flows)
                {
                    var srcNi = flow.getSrcNodeInstance();
                    var edge = flow.getEdge();
                    var tgtNi = flow.getTgtNodeInstance();
                    int amount = flow.getFlow();

                    op.addPostEffect(new MMEngineFlow(engine.getMetaObject(), srcNi.getMetaObject(), edge.getMetaObject(),
                        tgtNi.getMetaObject(), Patcher.encode(amount)));
                }
                
                op.addPostEffect(new MMEngineSuccess(engine.getMetaObject(), ni.getMetaObject()));
            }
            else
            {
                engine.evalContext.rollback();
                op.addPostEffect(new MMEngineFailure(engine.getMetaObject(), ni.getMetaObject()));
            }
            
            // Cleared after use; the next activation starts with its own list.
            engine.flows = null;
        }
        
        /// <summary>
        /// Moves an amount along an edge as a removal from the source plus an addition to the
        /// target; only pool instances change, in NodeInstanceRemoveAmount and
        /// NodeInstanceAddAmount.
        /// </summary>
        public void visit(MMEngineFlow op)
        {
            var engine = (MMEngine) op.getEngine().getObject();
            var srcNi = (NodeInstance) op.getSrcNodeInstance().getObject();
            var edge = (Edge) op.getEdge().getObject();
            var tgtNi = (NodeInstance) op.getTgtNodeInstance().getObject();
            int amount = op.getAmount().getValue();
            
            op.addPostEffect(new NodeInstanceRemoveAmount(srcNi.getMetaObject(), engine.getMetaObject(), Patcher.encode(amount)));
            op.addPostEffect(new NodeInstanceAddAmount(tgtNi.getMetaObject(), engine.getMetaObject(), Patcher.encode(amount)));
            
            foreach (var game in engine.games)
            {
                // Game views receive amounts computed from the instance's current value plus or
                // minus the flow. Example: a source pool holding 5 with a flow of 2 shows 3, and a
                // target pool holding 1 shows 3.
                if (srcNi is PoolNodeInstance pni)
                {
                    op.addPostEffect(new VieGameUpdateAmount(game.getMetaObject(), Patcher.encode(pni.node.name), Patcher.encode(pni.amount - amount)));
                }

                if (tgtNi is PoolNodeInstance tpni)
                {
                    op.addPostEffect(new VieGameUpdateAmount(game.getMetaObject(), Patcher.encode(tpni.node.name), Patcher.encode(tpni.amount + amount)));
                }
            }

        }
        
        /// <summary>
        /// Fires each trigger edge of the activated node: the target's instance is marked triggered
        /// for the next step, and the change flag is set so MMEngineCheckNext queues that step. A
        /// node with no trigger edges leaves the flag alone.
        /// </summary>
        public void visit(MMEngineSuccess op)
        {
            var engine = (MMEngine) op.getEngine().getObject();
            var ni = (NodeInstance) op.getNi().getObject();

            foreach (var edge in ni.getDefNode().triggers)
            {
                var node = edge.tgt;
                // A converter has no instance of its own, so its driver's instance is triggered.
                if (node.behavior is ConverterBehavior behavior)
                    node = behavior.d;
                var triggeredNi = engine.state[node];
                // unnecessary but helps with debug for now
                op.addPostEffect(new MMEngineTriggerEdge(engine.getMetaObject(), ni.getMetaObject(), edge.getMetaObject()));
                op.addPostEffect(new NodeInstanceSetTriggered(triggeredNi.getMetaObject(), Patcher.encode(true)));
                op.addPostEffect(new MMEngineSetChange(engine.getMetaObject(), Patcher.encode(true)));
            }
        }
        
        public void visit(MMEngineTriggerEdge op)
        {
            
        }
        
        /// <summary>
        /// Failure, prevention and trigger-edge operations only record what happened during
        /// activation and add nothing further.
        /// </summary>
        public void visit(MMEngineFailure op)
        {
            
        }
        
        public void visit(MMEnginePrevention op)
        {
            
        }

        /// <summary>
        /// Expands the generic delete into the delete for the instance's subtype; a pool delete
        /// also carries its current amount.
        /// </summary>
        public void visit(NodeInstanceDelete op)
        {
            var ni = (NodeInstance) op.getNi().getObject();
            var engine = (MMEngine) op.getEngine().getObject();
            
            // Convenient way of doing it =)
            if (ni is DrainNodeInstance d)
            {
                op.addPostEffect(new DrainNodeInstanceDelete(d.getMetaObject(), engine.getMetaObject(), d.node.getMetaObject()));
            }

            if (ni is SourceNodeInstance s)
            {
                op.addPostEffect(new SourceNodeInstanceDelete(s.getMetaObject(), engine.getMetaObject(), s.node.getMetaObject()));
            }
            
            if (ni is PoolNodeInstance p)
            {
                op.addPostEffect(new PoolNodeInstanceDelete(p.getMetaObject(), engine.getMetaObject(), p.node.getMetaObject(),
                    Patcher.encode(p.amount)));
            }
        }

        /// <summary>
        /// Expands the generic trigger-flag change into the operation for the instance's subtype;
        /// an instance of any other subtype gets none.
        /// </summary>
        public void visit(NodeInstanceSetTriggered op)
        {
            var ni = (NodeInstance) op.getNi().getObject();
            bool triggered = op.getTriggered().getValue();
            
            // Convenient way of doing it =)
            if (ni is DrainNodeInstance d)
            {
                op.addPostEffect(new DrainNodeInstanceSetTriggered(d.getMetaObject(), Patcher.encode(triggered)));
            }

            if (ni is SourceNodeInstance s)
            {
                op.addPostEffect(new SourceNodeInstanceSetTriggered(s.getMetaObject(), Patcher.encode(triggered)));
            }
            
            if (ni is PoolNodeInstance p)
            {
                op.addPostEffect(new PoolNodeInstanceSetTriggered(p.getMetaObject(), Patcher.encode(triggered)));
            }
        }
        
        /// <summary>
        /// Only pools hold an amount here: the new value is the current amount plus the added one,
        /// so 4 plus 3 queues a PoolNodeInstanceSetAmount of 7. Other instances ignore the
        /// addition.
        /// </summary>
        public void visit(NodeInstanceAddAmount op)
        {
            var ni = (NodeInstance) op.getNi().getObject();
            var engine = (MMEngine) op.getEngine().getObject();
            int amount = op.getAmount().getValue();
            
            if (ni is PoolNodeInstance p)
            {
                op.addPostEffect(new PoolNodeInstanceSetAmount(p.getMetaObject(), engine.getMetaObject(),
                    Patcher.encode(p.amount + amount)));
            }
        }
        
        /// <summary>
        /// The pool's new value is its current amount minus the removed one, so 4 minus 3 sets 1;
        /// sources, drains and other non-pool instances ignore the removal.
        /// </summary>
        public void visit(NodeInstanceRemoveAmount op)
        {
            var ni = (NodeInstance) op.getNi().getObject();
            var engine = (MMEngine) op.getEngine().getObject();
            int amount = op.getAmount().getValue();
            
            if (ni is PoolNodeInstance p)
            {
                op.addPostEffect(new PoolNodeInstanceSetAmount(p.getMetaObject(), engine.getMetaObject(),
                    Patcher.encode(p.amount - amount)));
            }
        }
        
        /// <summary>
        /// Sets the new pool's starting amount through the same PoolNodeInstanceSetAmount that
        /// every later amount change in this class uses.
        /// </summary>
        public void visit(PoolNodeInstanceCreate op)
        {
            var pni = (PoolNodeInstance) op.getPni().getObject();
            var node = (Node) op.getNode().getObject();
            var engine = (MMEngine) op.getEngine().getObject();
            int amount = op.getAmount().getValue();
            
            op.addPostEffect(new PoolNodeInstanceSetAmount(pni.getMetaObject(), engine.getMetaObject(), 
                Patcher.encode(amount)));
        }

        public void visit(PoolNodeInstanceDelete op)
        {
            
        }
        
        public void visit(PoolNodeInstanceSetTriggered op)
        {
            
        }
        
        /// <summary>
        /// The amount chains from set-at, set-max, flows and pool creation end here with no further
        /// effects.
        /// </summary>
        public void visit(PoolNodeInstanceSetAmount op)
        {
            
        }


        public void visit(SourceNodeInstanceCreate op)
        {
        }

        public void visit(SourceNodeInstanceDelete op)
        {
            
        }

        public void visit(SourceNodeInstanceSetTriggered op)
        {
        }
    }
}
