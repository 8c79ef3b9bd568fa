/*
 * Translates each diagram-level edit into the lower-level edits it implies, by queuing follow-up
 * operations on the edit itself. postMigrate dispatches an incoming event through the visitor's
 * visit overloads, and each overload reads the live model objects behind the operation's
 * meta-object arguments. It then calls addPostEffect with new operations, most of which have their
 * own visit overload here. The routing is layered: node edits are forwarded to the node's
 * behavior, the behavior forwards to a concrete Pool, Source, Drain or Converter operation, and
 * that ends in an "Actual" node operation whose visit is empty, which stops the chain. The only
 * shared state is the Patcher, which hands out meta-object handles for nodes, edges and behaviors
 * created along the way.
 */
using System;
using Delta.LiveMM.Diagram.Model;
using Delta.LiveMM.Diagram.Operation;
using Delta.LiveMM.RTState.Model;
using Delta.LiveMM.RTState.Operation;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.Runtime;
namespace Delta.LiveMM.Diagram.Runtime
{
    /// <summary>
    /// Visitor over every diagram operation type; a visit with an empty body means that operation
    /// has no follow-up effects.
    /// </summary>
    public class PostMigrator : IPostMigrator, Delta.LiveMM.Diagram.Operation.IVisitor
    {
        /// <summary>
        /// Used only to allocate fresh meta-object handles; value encoding goes through the static
        /// Patcher.encode.
        /// </summary>
        private readonly Patcher patcher;
        public PostMigrator(Patcher patcher) { this.patcher = patcher; }

        /// <summary>
        /// Any event that is not a diagram IOperation yields null from the `as` cast, so the
        /// null-conditional call skips it and nothing is queued.
        /// </summary>
        public void postMigrate(Event evt)
        { (evt as Delta.LiveMM.Diagram.Operation.IOperation)?.accept(this); }

        /// <summary>
        /// Builds a converter's helper structure in the converter node's program: a source node, a
        /// drain node and a trigger edge. The helpers are named from the node, so a node "mill"
        /// gets "mill_source", "mill_drain" and "mill_trigger", and all three are created with
        /// visibility false. The handles are stored into the behavior only after the create effects
        /// are queued, so the stored handles refer to objects whose creation comes first.
        /// </summary>
        public void visit(Operation.ConverterBehaviorCreate op)
        {
            ConverterBehavior b = (ConverterBehavior) op.getB().getObject();
            IMetaObject nmo = op.getN();
            Node n = (Node) nmo.getObject();
            // Handles are allocated before any effect is queued so that later effects, such as the
            // trigger edge's endpoints, can refer to nodes that are still waiting to be created.
            MetaObject<Node> drain = patcher.createMetaObject<Node>();
            MetaObject<Edge> trigger = patcher.createMetaObject<Edge>();
            MetaObject<Node> source = patcher.createMetaObject<Node>();
            op.addPostEffect(new NodeSetHow(nmo, Patcher.encode(How.All)));
            op.addPostEffect(new NodeCreate(
                source, n.p.getMetaObject(), Patcher.encode(NodeT.Source), Patcher.encode(n.name+"_source"), Patcher.encode(false)));
            op.addPostEffect(new NodeCreate(
                drain, n.p.getMetaObject(), Patcher.encode(NodeT.Drain), Patcher.encode(n.name+"_drain"), Patcher.encode(false)));
            op.addPostEffect(new NodeSetHow(drain, Patcher.encode(How.All)));
            // Given the argument order EdgeDelete uses for the same fields, the drain is passed as
            // the edge's source and the new source node as its target.
            op.addPostEffect(new EdgeCreate(
                trigger, n.p.getMetaObject(), Patcher.encode(n.name+"_trigger"), drain, source, Patcher.encode(false)));
            // The "*" expression goes through the EdgeSetExpression visit below, which parses and
            // type-checks it and sets the edge's type from the result.
            op.addPostEffect(new EdgeSetExpression(trigger, Patcher.encode("*")));
            op.addPostEffect(new ConverterBehaviorStoreDrain(b.getMetaObject(), drain));
            op.addPostEffect(new ConverterBehaviorStoreSource(b.getMetaObject(), source));
            op.addPostEffect(new ConverterBehaviorStoreTrigger(b.getMetaObject(), trigger));
        }

        public void visit(Operation.ConverterBehaviorDelete op) {}

        /// <summary>
        /// Moves each trigger, input and output edge currently on the node onto the converter
        /// behavior, one edge at a time. For every edge it removes the edge from the node's own
        /// list with an Actual operation, which has no follow-ups, and then adds the edge to the
        /// behavior. The ConverterBehaviorAdd* visits then re-point that edge at the helper drain
        /// or source.
        /// </summary>
        public void visit(Operation.ConverterBehaviorInitEdges op)
        {
            ConverterBehavior b = (ConverterBehavior) op.getB().getObject();
            Node n = (Node) op.getN().getObject();
            foreach (Edge trigger in n.triggers)
            {
                op.addPostEffect(new NodeActualRemoveTrigger(n.getMetaObject(), trigger.getMetaObject()));
                op.addPostEffect(new ConverterBehaviorAddTrigger(b.getMetaObject(), trigger.getMetaObject()));
            }
            foreach (Edge input in n.input)
            {
                op.addPostEffect(new NodeActualRemoveInput(n.getMetaObject(), input.getMetaObject()));
                op.addPostEffect(new ConverterBehaviorAddInput(b.getMetaObject(), input.getMetaObject()));
            }
            foreach (Edge output in n.output)
            {
                op.addPostEffect(new NodeActualRemoveOutput(n.getMetaObject(), output.getMetaObject()));
                op.addPostEffect(new ConverterBehaviorAddOutput(b.getMetaObject(), output.getMetaObject()));
            }
        }

        /// <summary>
        /// Reverse of the init step, but the edges are read from the helper nodes rather than from
        /// the node: triggers and outputs come from the helper source, and inputs come from the
        /// helper drain. Each edge is detached from the behavior, which re-points it at the
        /// converter node, and is then added straight back onto the node's own lists.
        /// </summary>
        public void visit(Operation.ConverterBehaviorDeinitEdges op)
        {
            ConverterBehavior b = (ConverterBehavior) op.getB().getObject();
            Node n = (Node) op.getN().getObject();
            foreach (Edge trigger in b.s.triggers)
            {
                op.addPostEffect(new ConverterBehaviorRemoveTrigger(b.getMetaObject(), trigger.getMetaObject()));
                op.addPostEffect(new NodeActualAddTrigger(n.getMetaObject(), trigger.getMetaObject()));
            }
            foreach (Edge input in b.d.input)
            {
                op.addPostEffect(new ConverterBehaviorRemoveInput(b.getMetaObject(), input.getMetaObject()));
                op.addPostEffect(new NodeActualAddInput(n.getMetaObject(), input.getMetaObject()));
            }
            foreach (Edge output in b.s.output)
            {
                op.addPostEffect(new ConverterBehaviorRemoveOutput(b.getMetaObject(), output.getMetaObject()));
                op.addPostEffect(new NodeActualAddOutput(n.getMetaObject(), output.getMetaObject()));
            }
        }

        /// <summary>
        /// Keeps the converter node and its three helpers named in step, using the same suffixes as
        /// at creation. Every rename here is an Actual operation or EdgeSetName, both of which have
        /// empty visits, so the rename does not route back through NodeSetName and loop.
        /// </summary>
        public void visit(Operation.ConverterBehaviorSetName op)
        {
            ConverterBehavior b = (ConverterBehavior) op.getB().getObject();
            string name = op.getName().getValue();
            op.addPostEffect(new NodeActualSetName(b.n.getMetaObject(), Patcher.encode(name)));
            op.addPostEffect(new NodeActualSetName(b.s.getMetaObject(), Patcher.encode(name+"_source")));
            op.addPostEffect(new NodeActualSetName(b.d.getMetaObject(), Patcher.encode(name+"_drain")));
            op.addPostEffect(new EdgeSetName(b.t.getMetaObject(), Patcher.encode(name+"_trigger")));
        }

        /// <summary>
        /// An input to a converter really ends at the helper drain. The edge's target is re-pointed
        /// there, and NodeAddInput on the drain forwards through the drain's own behavior to
        /// NodeActualAddInput on the drain node.
        /// </summary>
        public void visit(Operation.ConverterBehaviorAddInput op)
        {
            ConverterBehavior b = (ConverterBehavior) op.getB().getObject();
            Edge e = (Edge) op.getF().getObject();
            op.addPostEffect(new EdgeSetTarget(e.getMetaObject(), b.d.getMetaObject()));
            op.addPostEffect(new NodeAddInput(b.d.getMetaObject(), e.getMetaObject()));
        }

        /// <summary>
        /// Outputs leave from the helper source, so the edge's source endpoint is moved there and
        /// the edge is registered on that node's outputs.
        /// </summary>
        public void visit(Operation.ConverterBehaviorAddOutput op)
        {
            ConverterBehavior b = (ConverterBehavior) op.getB().getObject();
            Edge e = (Edge) op.getF().getObject();
            op.addPostEffect(new EdgeSetSource(e.getMetaObject(), b.s.getMetaObject()));
            op.addPostEffect(new NodeAddOutput(b.s.getMetaObject(), e.getMetaObject()));
        }

        /// <summary>
        /// Triggers are also re-anchored on the helper source, the same way as outputs.
        /// </summary>
        public void visit(Operation.ConverterBehaviorAddTrigger op)
        {
            ConverterBehavior b = (ConverterBehavior) op.getB().getObject();
            Edge e = (Edge) op.getT().getObject();
            op.addPostEffect(new EdgeSetSource(e.getMetaObject(), b.s.getMetaObject()));
            op.addPostEffect(new NodeAddTrigger(b.s.getMetaObject(), e.getMetaObject()));
        }

        /// <summary>
        /// Detaches the edge from the helper drain first, then points its target back at the
        /// converter node itself, undoing the add-input step.
        /// </summary>
        public void visit(Operation.ConverterBehaviorRemoveInput op)
        {
            ConverterBehavior b = (ConverterBehavior) op.getB().getObject();
            Edge e = (Edge) op.getF().getObject();
            op.addPostEffect(new NodeRemoveInput(b.d.getMetaObject(), e.getMetaObject()));
            op.addPostEffect(new EdgeSetTarget(e.getMetaObject(), b.n.getMetaObject()));
        }

        /// <summary>
        /// Mirror of the add-output step: the edge is removed from the helper source and its source
        /// endpoint is returned to the converter node.
        /// </summary>
        public void visit(Operation.ConverterBehaviorRemoveOutput op)
        {
            ConverterBehavior b = (ConverterBehavior) op.getB().getObject();
            Edge e = (Edge) op.getF().getObject();
            op.addPostEffect(new NodeRemoveOutput(b.s.getMetaObject(), e.getMetaObject()));
            op.addPostEffect(new EdgeSetSource(e.getMetaObject(), b.n.getMetaObject()));
        }

        /// <summary>
        /// Mirror of the add-trigger step: the edge leaves the helper source's triggers and is
        /// re-sourced at the converter node.
        /// </summary>
        public void visit(Operation.ConverterBehaviorRemoveTrigger op)
        {
            ConverterBehavior b = (ConverterBehavior) op.getB().getObject();
            Edge e = (Edge) op.getT().getObject();
            op.addPostEffect(new NodeRemoveTrigger(b.s.getMetaObject(), e.getMetaObject()));
            op.addPostEffect(new EdgeSetSource(e.getMetaObject(), b.n.getMetaObject()));
        }

        /// <summary>
        /// A condition edge on a converter is handled the same way as a trigger: it is re-sourced
        /// at the helper source and added to that node's trigger list rather than to a condition
        /// list.
        /// </summary>
        public void visit(Operation.ConverterBehaviorAddCondition op)
        {
            ConverterBehavior b = (ConverterBehavior) op.getB().getObject();
            Edge e = (Edge) op.getT().getObject();
            op.addPostEffect(new EdgeSetSource(e.getMetaObject(), b.s.getMetaObject()));
            op.addPostEffect(new NodeAddTrigger(b.s.getMetaObject(), e.getMetaObject()));
        }

        /// <summary>
        /// Mirror of the add-condition step: the edge is removed from the helper source's triggers
        /// and re-sourced at the converter node.
        /// </summary>
        public void visit(Operation.ConverterBehaviorRemoveCondition op)
        {
            ConverterBehavior b = (ConverterBehavior) op.getB().getObject();
            Edge e = (Edge) op.getT().getObject();
            op.addPostEffect(new NodeRemoveTrigger(b.s.getMetaObject(), e.getMetaObject()));
            op.addPostEffect(new EdgeSetSource(e.getMetaObject(), b.n.getMetaObject()));
        }

        public void visit(Operation.ConverterBehaviorStoreSource op) {}

        public void visit(Operation.ConverterBehaviorStoreDrain op) {}

        public void visit(Operation.ConverterBehaviorStoreTrigger op) {}

        public void visit(Operation.DrainBehaviorCreate op) {}

        public void visit(Operation.DrainBehaviorDelete op) {}

        /// <summary>
        /// A drain behavior holds no name of its own here; it writes the name straight onto its
        /// node through an Actual operation, which ends the routing.
        /// </summary>
        public void visit(Operation.DrainBehaviorSetName op)
        {
            DrainBehavior b = (DrainBehavior) op.getB().getObject();
            string name = op.getName().getValue();
            op.addPostEffect(new NodeActualSetName(b.n.getMetaObject(), Patcher.encode(name)));
        }

        /// <summary>
        /// Each Drain edge-list change below is mirrored onto the owning node's own list through
        /// the matching Actual operation, and none of these has further effects.
        /// </summary>
        public void visit(Operation.DrainBehaviorAddInput op)
        {
            DrainBehavior b = (DrainBehavior) op.getB().getObject();
            Edge e = (Edge) op.getF().getObject();
            op.addPostEffect(new NodeActualAddInput(b.n.getMetaObject(), e.getMetaObject()));
        }

        public void visit(Operation.DrainBehaviorRemoveInput op)
        {
            DrainBehavior b = (DrainBehavior) op.getB().getObject();
            Edge e = (Edge) op.getF().getObject();
            op.addPostEffect(new NodeActualRemoveInput(b.n.getMetaObject(), e.getMetaObject()));
        }

        public void visit(Operation.DrainBehaviorAddOutput op)
        {
            DrainBehavior b = (DrainBehavior) op.getB().getObject();
            Edge e = (Edge) op.getF().getObject();
            op.addPostEffect(new NodeActualAddOutput(b.n.getMetaObject(), e.getMetaObject()));
        }

        public void visit(Operation.DrainBehaviorRemoveOutput op)
        {
            DrainBehavior b = (DrainBehavior) op.getB().getObject();
            Edge e = (Edge) op.getF().getObject();
            op.addPostEffect(new NodeActualRemoveOutput(b.n.getMetaObject(), e.getMetaObject()));
        }

        public void visit(Operation.DrainBehaviorAddTrigger op)
        {
            DrainBehavior b = (DrainBehavior) op.getB().getObject();
            Edge e = (Edge) op.getT().getObject();
            op.addPostEffect(new NodeActualAddTrigger(b.n.getMetaObject(), e.getMetaObject()));
        }

        public void visit(Operation.DrainBehaviorRemoveTrigger op)
        {
            DrainBehavior b = (DrainBehavior) op.getB().getObject();
            Edge e = (Edge) op.getT().getObject();
            op.addPostEffect(new NodeActualRemoveTrigger(b.n.getMetaObject(), e.getMetaObject()));
        }

        public void visit(Operation.DrainBehaviorAddCondition op)
        {
            DrainBehavior b = (DrainBehavior) op.getB().getObject();
            Edge e = (Edge) op.getC().getObject();
            op.addPostEffect(new NodeActualAddCondition(b.n.getMetaObject(), e.getMetaObject()));
        }

        public void visit(Operation.DrainBehaviorRemoveCondition op)
        {
            DrainBehavior b = (DrainBehavior) op.getB().getObject();
            Edge e = (Edge) op.getC().getObject();
            op.addPostEffect(new NodeActualRemoveCondition(b.n.getMetaObject(), e.getMetaObject()));
        }

        /// <summary>
        /// Expands edge creation into its parts in a fixed order: name, visibility, both endpoints,
        /// location, registration in the program, and finally an empty expression. The location
        /// update is queued after both endpoints because its visit reads e.src and e.tgt to compute
        /// the midpoint.
        /// </summary>
        public void visit(Operation.EdgeCreate op)
        {
            Edge e = (Edge) op.getE().getObject();
            Program p = (Program) op.getP().getObject();
            string name = op.getName().getValue();
            Node src = (Node) op.getSrc().getObject();
            Node tgt = (Node) op.getTgt().getObject();
            bool visible = op.getVisible().getValue();
            op.addPostEffect(new EdgeSetName(e.getMetaObject(), Patcher.encode(name)));
            op.addPostEffect(new EdgeSetVisible(e.getMetaObject(), Patcher.encode(visible)));
            op.addPostEffect(new EdgeSetSource(e.getMetaObject(), src.getMetaObject()));
            op.addPostEffect(new EdgeSetTarget(e.getMetaObject(), tgt.getMetaObject()));
            op.addPostEffect(new EdgeUpdateLocation(e.getMetaObject()));
            op.addPostEffect(new ProgramAddElement(p.getMetaObject(), e.getMetaObject()));
            // Every new edge goes through expression parsing once with an empty string, so its
            // edge type is always set by the EdgeSetExpression visit.
            op.addPostEffect(new EdgeSetExpression(e.getMetaObject(), Patcher.encode("")));
        }

        public void visit(Operation.EdgeDelete op) {}

        public void visit(Operation.EdgeSetName op) {}

        public void visit(Operation.EdgeSetSource op) {}

        public void visit(Operation.EdgeSetTarget op) {}

        public void visit(Operation.EdgeSetEdgeType op) {}

        public void visit(Operation.EdgeSetVisible op) {}

        /// <summary>
        /// Places the edge label at the midpoint of its endpoints, pushed 20 units down on y. For
        /// example, src (100,40) and tgt (300,80) give x = 200 and y = 60 + 20 = 80. The integer
        /// division truncates, so x values of 101 and 0 give 50.
        /// </summary>
        public void visit(Operation.EdgeUpdateLocation op)
        {
            Edge e = (Edge) op.getE().getObject();
            int x = (e.src.x + e.tgt.x)/2;
            int y = (e.src.y + e.tgt.y)/2 + 20;
            op.addPostEffect(new EdgeSetLocation(e.getMetaObject(), Patcher.encode(x), Patcher.encode(y)));
        }

        public void visit(Operation.EdgeSetLocation op) {}

        /// <summary>
        /// Parses the new expression, writing parser diagnostics to the console streams. A null
        /// parse result takes the syntax-error path. A parsed expression is type-checked against
        /// the edge's program. Only when the checker reports zero errors is e.exp replaced and the
        /// edge type derived; otherwise e.exp keeps its previous value and the type becomes Error.
        /// This is the only place in this visitor that writes a model field directly instead of
        /// queuing an operation.
        /// </summary>
        public void visit(Operation.EdgeSetExpression op)
        {
            Edge e = (Edge) op.getE().getObject();
            string exp = op.getExpression().getValue();
            Builder b = new Builder(Console.Out, Console.Error);
            Expression.Model.Exp expObj = b.parseExp(exp);
            if (expObj != null)
            {
                Checker c = new Checker();
                Expression.Model.ExpT t = c.check(e.p, expObj);
                List<TypeError> errors = c.getErrors();
                // Defaults to Error so that a failed check needs no separate branch to set the
                // type.
                EdgeT edgeT = EdgeT.Error;
                if (errors.getCount() == 0)
                {
                    e.exp = expObj;
                    edgeT = e.getEdgeType(expObj, t);
                }
                // The edge type is always queued before the success or error notice, so the notice
                // sees the updated type.
                op.addPostEffect(new EdgeSetEdgeType(e.getMetaObject(), Patcher.encode(edgeT)));
                // getEdgeType can itself return Error on a clean check, and that case also
                // produces a type-error notice.
                if (edgeT == EdgeT.Error)
                    op.addPostEffect(new EdgeTypeError(e.getMetaObject()));
                else
                    op.addPostEffect(new EdgeTypeSuccess(e.getMetaObject()));
            }
            else
            {
                op.addPostEffect(new EdgeSetEdgeType(e.getMetaObject(), Patcher.encode(EdgeT.Error)));
                op.addPostEffect(new EdgeSyntaxError(e.getMetaObject()));
            }
        }

        public void visit(Operation.EdgeTypeSuccess op) {}

        public void visit(Operation.EdgeSyntaxError op) {}

        public void visit(Operation.EdgeTypeError op) {}

        /// <summary>
        /// Chooses the concrete delete from the element's runtime type and copies its current
        /// fields into the operation. An element that is neither a Node nor an Edge queues nothing.
        /// </summary>
        public void visit(Operation.ElementDelete op)
        {
            Element e = (Element) op.getElement().getObject();
            if (e is Node n)
                op.addPostEffect(new NodeDelete(
                    n.getMetaObject(), n.p.getMetaObject(), Patcher.encode(n.t), Patcher.encode(n.name), Patcher.encode(n.visible)));
            if (e is Edge ee)
                op.addPostEffect(new EdgeDelete(
                    ee.getMetaObject(), ee.p.getMetaObject(), Patcher.encode(ee.name), ee.src.getMetaObject(),
                    ee.tgt.getMetaObject(), Patcher.encode(ee.visible)));
        }

        /// <summary>
        /// Gives every new node the defaults When.Passive, Act.Pull and How.Any, then adds the
        /// type-specific behavior. A Converter also has its When overridden to User, queued after
        /// NodeBecomeConverter. A type other than the four checked gets no behavior. The node is
        /// added to the program last, after all of its settings are queued.
        /// </summary>
        public void visit(Operation.NodeCreate op)
        {
            Node n = (Node) op.getN().getObject();
            Program p = (Program) op.getP().getObject();
            NodeT t = (NodeT) op.getT().getValue();
            string name = op.getName().getValue();
            bool visible = op.getVisible().getValue();
            op.addPostEffect(new NodeSetName(n.getMetaObject(), Patcher.encode(name)));
            op.addPostEffect(new NodeSetVisible(n.getMetaObject(), Patcher.encode(visible)));
            op.addPostEffect(new NodeSetWhen(n.getMetaObject(), Patcher.encode(When.Passive)));
            op.addPostEffect(new NodeSetNodeType(n.getMetaObject(), Patcher.encode(t)));
            op.addPostEffect(new NodeSetAct(n.getMetaObject(), Patcher.encode(Act.Pull)));
            op.addPostEffect(new NodeSetHow(n.getMetaObject(), Patcher.encode(How.Any)));
            if (t == NodeT.Pool)
                op.addPostEffect(new NodeBecomePool(n.getMetaObject()));
            if (t == NodeT.Converter)
            {
                op.addPostEffect(new NodeBecomeConverter(n.getMetaObject()));
                op.addPostEffect(new NodeSetWhen(n.getMetaObject(), Patcher.encode(When.User)));
            }
            if (t == NodeT.Source)
                op.addPostEffect(new NodeBecomeSource(n.getMetaObject()));
            if (t == NodeT.Drain)
                op.addPostEffect(new NodeBecomeDrain(n.getMetaObject()));
            op.addPostEffect(new ProgramAddElement(p.getMetaObject(), n.getMetaObject()));
        }

        public void visit(Operation.NodeDelete op) {}

        /// <summary>
        /// Skips a node that is already a pool, so repeating the operation is harmless. Otherwise
        /// it queues these steps in order: create the new behavior; if the old behavior was a
        /// converter, return its edges to the node; delete the old behavior; take the node out of
        /// each engine; attach the pool behavior; put the node back into each engine.
        /// </summary>
        public void visit(Operation.NodeBecomePool op)
        {
            Node n = (Node) op.getN().getObject();

            if (n.behavior is PoolBehavior)
                return;
            
            MetaObject<PoolBehavior> b = patcher.createMetaObject<PoolBehavior>();
            op.addPostEffect(new PoolBehaviorCreate(b, n.getMetaObject()));
            if (n.behavior != null)
            {
                if(n.behavior is ConverterBehavior cb)
                    op.addPostEffect(new ConverterBehaviorDeinitEdges(cb.getMetaObject(), n.getMetaObject()));
                op.addPostEffect(new NodeBehaviorDelete(n.behavior.getMetaObject()));
            }
            // The engine loops test n.behavior, so a node that had no behavior before gets no
            // engine remove or add effects here; new nodes reach the engines through
            // ProgramAddElement instead.
            foreach (MMEngine on in n.p.engines)
                if (n.behavior != null)
                    op.addPostEffect(new MMEngineRemoveElement(on.getMetaObject(), n.getMetaObject()));
            op.addPostEffect(new NodeSetPoolBehavior(n.getMetaObject(), b));
            foreach (MMEngine on in n.p.engines)
                if (n.behavior != null)
                    op.addPostEffect(new MMEngineAddElement(on.getMetaObject(), n.getMetaObject()));
            op.addPostEffect(new NodeSetNodeType(n.getMetaObject(), Patcher.encode(NodeT.Pool)));
        }

        /// <summary>
        /// Same sequence as the pool case, but the node type is queued first, and the node is set
        /// to push (Act.Push) with How.Any.
        /// </summary>
        public void visit(Operation.NodeBecomeSource op)
        {
            Node n = (Node) op.getN().getObject();
            
            if (n.behavior is SourceBehavior)
                return;
            
            op.addPostEffect(new NodeSetNodeType(n.getMetaObject(), Patcher.encode(NodeT.Source)));
            MetaObject<SourceBehavior> b = patcher.createMetaObject<SourceBehavior>();
            op.addPostEffect(new SourceBehaviorCreate(b, n.getMetaObject()));
            if (n.behavior != null)
            {
                if (n.behavior is ConverterBehavior cb)
                    op.addPostEffect(new ConverterBehaviorDeinitEdges(cb.getMetaObject(), n.getMetaObject()));
                op.addPostEffect(new NodeBehaviorDelete(n.behavior.getMetaObject()));
            }
            foreach (MMEngine on in n.p.engines)
                if (n.behavior != null)
                    op.addPostEffect(new MMEngineRemoveElement(on.getMetaObject(), n.getMetaObject()));
            op.addPostEffect(new NodeSetSourceBehavior(n.getMetaObject(), b));
            op.addPostEffect(new NodeSetAct(n.getMetaObject(), Patcher.encode(Act.Push)));
            op.addPostEffect(new NodeSetHow(n.getMetaObject(), Patcher.encode(How.Any)));
            foreach (MMEngine on in n.p.engines)
                if (n.behavior != null)
                    op.addPostEffect(new MMEngineAddElement(on.getMetaObject(), n.getMetaObject()));
        }

        /// <summary>
        /// Same sequence as the source case, except that a drain pulls (Act.Pull) with How.Any.
        /// </summary>
        public void visit(Operation.NodeBecomeDrain op)
        {
            Node n = (Node) op.getN().getObject();

            if (n.behavior is DrainBehavior)
                return;
            
            op.addPostEffect(new NodeSetNodeType(n.getMetaObject(), Patcher.encode(NodeT.Drain)));
            MetaObject<DrainBehavior> b = patcher.createMetaObject<DrainBehavior>();
            op.addPostEffect(new DrainBehaviorCreate(b, n.getMetaObject()));
            if (n.behavior != null)
            {
                if (n.behavior is ConverterBehavior cb)
                    op.addPostEffect(new ConverterBehaviorDeinitEdges(cb.getMetaObject(), n.getMetaObject()));
                op.addPostEffect(new NodeBehaviorDelete(n.behavior.getMetaObject()));
            }
            foreach (MMEngine on in n.p.engines)
                if (n.behavior != null)
                    op.addPostEffect(new MMEngineRemoveElement(on.getMetaObject(), n.getMetaObject()));
            op.addPostEffect(new NodeSetDrainBehavior(n.getMetaObject(), b));
            op.addPostEffect(new NodeSetAct(n.getMetaObject(), Patcher.encode(Act.Pull)));
            op.addPostEffect(new NodeSetHow(n.getMetaObject(), Patcher.encode(How.Any)));
            foreach (MMEngine on in n.p.engines)
                if (n.behavior != null)
                    op.addPostEffect(new MMEngineAddElement(on.getMetaObject(), n.getMetaObject()));
        }

        /// <summary>
        /// There is no converter check before deleting the old behavior, because the early return
        /// already handles a node that is a converter. After attaching the converter, the node is
        /// set to Pull and How.All, and then InitEdges moves the node's existing edges onto the new
        /// behavior, which is passed by handle.
        /// </summary>
        public void visit(Operation.NodeBecomeConverter op)
        {
            Node n = (Node) op.getN().getObject();

            if (n.behavior is ConverterBehavior)
                return;
            
            op.addPostEffect(new NodeSetNodeType(n.getMetaObject(), Patcher.encode(NodeT.Converter)));
            MetaObject<ConverterBehavior> b = patcher.createMetaObject<ConverterBehavior>();
            op.addPostEffect(new ConverterBehaviorCreate(b, n.getMetaObject()));
            if (n.behavior != null)
                op.addPostEffect(new NodeBehaviorDelete(n.behavior.getMetaObject()));
            foreach (MMEngine on in n.p.engines)
                if (n.behavior != null)
                    op.addPostEffect(new MMEngineRemoveElement(on.getMetaObject(), n.getMetaObject()));
            op.addPostEffect(new NodeSetConverterBehavior(n.getMetaObject(), b));
            op.addPostEffect(new NodeSetAct(n.getMetaObject(), Patcher.encode(Act.Pull)));
            op.addPostEffect(new NodeSetHow(n.getMetaObject(), Patcher.encode(How.All)));
            op.addPostEffect(new ConverterBehaviorInitEdges(b, n.getMetaObject()));
            foreach (MMEngine on in n.p.engines)
                if (n.behavior != null)
                    op.addPostEffect(new MMEngineAddElement(on.getMetaObject(), n.getMetaObject()));
        }

        public void visit(Operation.NodeActualSetName op) {}

        /// <summary>
        /// A node with a behavior is renamed through that behavior, so the behavior can also rename
        /// any helpers it owns. A node without one is renamed directly.
        /// </summary>
        public void visit(Operation.NodeSetName op)
        {
            Node n = (Node) op.getN().getObject();
            string name = op.getName().getValue();
            if (n.behavior != null)
                op.addPostEffect(new NodeBehaviorSetName(n.behavior.getMetaObject(), Patcher.encode(name)));
            else
                op.addPostEffect(new NodeActualSetName(n.getMetaObject(), Patcher.encode(name)));
        }

        /// <summary>
        /// Only tells each HUD about the type, keyed by the node's name; behavior changes are
        /// handled by the NodeBecome* visits.
        /// </summary>
        public void visit(Operation.NodeSetNodeType op)
        {
            Node n = (Node) op.getN().getObject();
            NodeT t = (NodeT) op.getT().getValue();
            foreach (Game.UI.Model.HUD hud in n.p.huds)
                op.addPostEffect(new Game.UI.Operation.HUDUpdateType(
                    hud.getMetaObject(), Patcher.encode(n.name), Patcher.encode(t)));
        }

        /// <summary>
        /// Sends the new position to each HUD unless it is exactly (0,0); for example (0,5) is
        /// still sent. Each edge that n.p.getEdges returns for this node then has its label
        /// location recomputed from the moved endpoint.
        /// </summary>
        public void visit(Operation.NodeSetLocation op)
        {
            Node n = (Node) op.getN().getObject();
            int x = op.getX().getValue();
            int y = op.getY().getValue();
            foreach (Game.UI.Model.HUD hud in n.p.huds)
                if (x != 0 || y != 0)
                    op.addPostEffect(new Game.UI.Operation.HUDUpdateLocation(
                        hud.getMetaObject(), Patcher.encode(n.name), Patcher.encode(x), Patcher.encode(y)));
            foreach (Edge e in n.p.getEdges(n))
                op.addPostEffect(new EdgeUpdateLocation(e.getMetaObject()));
        }

        public void visit(Operation.NodeSetPoolBehavior op) {}

        public void visit(Operation.NodeSetSourceBehavior op) {}

        public void visit(Operation.NodeSetDrainBehavior op) {}

        public void visit(Operation.NodeSetConverterBehavior op) {}

        /// <summary>
        /// Sends the new When to each HUD and resends the node's stored position alongside it, with
        /// the same rule of skipping (0,0).
        /// </summary>
        public void visit(Operation.NodeSetWhen op)
        {
            Node n = (Node) op.getN().getObject();
            When w = (When) op.getWhen().getValue();
            foreach (Game.UI.Model.HUD hud in n.p.huds)
            {
                op.addPostEffect(new Game.UI.Operation.HUDUpdateWhen(
                    hud.getMetaObject(), Patcher.encode(n.name), Patcher.encode(w)));
                if (n.x != 0 || n.y != 0)
                    op.addPostEffect(new Game.UI.Operation.HUDUpdateLocation(
                        hud.getMetaObject(), Patcher.encode(n.name), Patcher.encode(n.x), Patcher.encode(n.y)));
            }
        }

        public void visit(Operation.NodeSetAct op) {}

        public void visit(Operation.NodeSetHow op) {}

        public void visit(Operation.NodeSetVisible op) {}

        /// <summary>
        /// The node-level edge operations below all forward to the node's behavior and dereference
        /// n.behavior, so they need a node that already has a behavior.
        /// </summary>
        public void visit(Operation.NodeAddTrigger op)
        {
            Node n = (Node) op.getN().getObject();
            Edge e = (Edge) op.getT().getObject();
            op.addPostEffect(new NodeBehaviorAddTrigger(n.behavior.getMetaObject(), e.getMetaObject()));
        }

        public void visit(Operation.NodeRemoveTrigger op)
        {
            Node n = (Node) op.getN().getObject();
            Edge e = (Edge) op.getT().getObject();
            op.addPostEffect(new NodeBehaviorRemoveTrigger(n.behavior.getMetaObject(), e.getMetaObject()));
        }

        public void visit(Operation.NodeAddCondition op)
        {
            Node n = (Node) op.getN().getObject();
            Edge e = (Edge) op.getC().getObject();
            op.addPostEffect(new NodeBehaviorAddCondition(n.behavior.getMetaObject(), e.getMetaObject()));
        }

        public void visit(Operation.NodeRemoveCondition op)
        {
            Node n = (Node) op.getN().getObject();
            Edge e = (Edge) op.getC().getObject();
            op.addPostEffect(new NodeBehaviorRemoveCondition(n.behavior.getMetaObject(), e.getMetaObject()));
        }

        public void visit(Operation.NodeAddOutput op)
        {
            Node n = (Node) op.getN().getObject();
            Edge e = (Edge) op.getE().getObject();
            op.addPostEffect(new NodeBehaviorAddOutput(n.behavior.getMetaObject(), e.getMetaObject()));
        }

        public void visit(Operation.NodeRemoveOutput op)
        {
            Node n = (Node) op.getN().getObject();
            Edge e = (Edge) op.getE().getObject();
            op.addPostEffect(new NodeBehaviorRemoveOutput(n.behavior.getMetaObject(), e.getMetaObject()));
        }

        public void visit(Operation.NodeAddInput op)
        {
            Node n = (Node) op.getN().getObject();
            Edge e = (Edge) op.getE().getObject();
            op.addPostEffect(new NodeBehaviorAddInput(n.behavior.getMetaObject(), e.getMetaObject()));
        }

        public void visit(Operation.NodeRemoveInput op)
        {
            Node n = (Node) op.getN().getObject();
            Edge e = (Edge) op.getE().getObject();
            op.addPostEffect(new NodeBehaviorRemoveInput(n.behavior.getMetaObject(), e.getMetaObject()));
        }

        public void visit(Operation.NodeActualAddInput op) {}

        public void visit(Operation.NodeActualRemoveInput op) {}

        public void visit(Operation.NodeActualAddOutput op) {}

        public void visit(Operation.NodeActualRemoveOutput op) {}

        public void visit(Operation.NodeActualAddTrigger op) {}

        public void visit(Operation.NodeActualRemoveTrigger op) {}

        public void visit(Operation.NodeActualAddCondition op) {}

        public void visit(Operation.NodeActualRemoveCondition op) {}

        /// <summary>
        /// Chooses the concrete delete from the behavior's runtime type and passes the owning node
        /// along. A behavior type not listed queues nothing.
        /// </summary>
        public void visit(Operation.NodeBehaviorDelete op)
        {
            NodeBehavior b = (NodeBehavior) op.getB().getObject();
            if (b is PoolBehavior pb)
                op.addPostEffect(new PoolBehaviorDelete(pb.getMetaObject(), pb.n.getMetaObject()));
            if (b is SourceBehavior sb)
                op.addPostEffect(new SourceBehaviorDelete(sb.getMetaObject(), sb.n.getMetaObject()));
            if (b is DrainBehavior db)
                op.addPostEffect(new DrainBehaviorDelete(db.getMetaObject(), db.n.getMetaObject()));
            if (b is ConverterBehavior cb)
                op.addPostEffect(new ConverterBehaviorDelete(cb.getMetaObject(), cb.n.getMetaObject()));
        }

        /// <summary>
        /// Fans out to the concrete rename; each concrete visit writes the name onto the node, and
        /// the converter version also renames its helpers.
        /// </summary>
        public void visit(Operation.NodeBehaviorSetName op)
        {
            NodeBehavior b = (NodeBehavior) op.getB().getObject();
            string name = op.getName().getValue();
            if (b is PoolBehavior pb)
                op.addPostEffect(new PoolBehaviorSetName(pb.getMetaObject(), Patcher.encode(name)));
            if (b is SourceBehavior sb)
                op.addPostEffect(new SourceBehaviorSetName(sb.getMetaObject(), Patcher.encode(name)));
            if (b is DrainBehavior db)
                op.addPostEffect(new DrainBehaviorSetName(db.getMetaObject(), Patcher.encode(name)));
            if (b is ConverterBehavior cb)
                op.addPostEffect(new ConverterBehaviorSetName(cb.getMetaObject(), Patcher.encode(name)));
        }

        /// <summary>
        /// Same fan-out by runtime type. For a converter the route is longer:
        /// ConverterBehaviorAddInput re-points the edge at the helper drain, NodeAddInput on that
        /// drain comes back here for the drain's behavior, and DrainBehaviorAddInput finally queues
        /// NodeActualAddInput on the drain node.
        /// </summary>
        public void visit(Operation.NodeBehaviorAddInput op)
        {
            NodeBehavior b = (NodeBehavior) op.getB().getObject();
            Edge e = (Edge) op.getE().getObject();
            if (b is PoolBehavior pb)
                op.addPostEffect(new PoolBehaviorAddInput(pb.getMetaObject(), e.getMetaObject()));
            if (b is SourceBehavior sb)
                op.addPostEffect(new SourceBehaviorAddInput(sb.getMetaObject(), e.getMetaObject()));
            if (b is DrainBehavior db)
                op.addPostEffect(new DrainBehaviorAddInput(db.getMetaObject(), e.getMetaObject()));
            if (b is ConverterBehavior cb)
                op.addPostEffect(new ConverterBehaviorAddInput(cb.getMetaObject(), e.getMetaObject()));
        }

        /// <summary>
        /// Removal counterpart of the input fan-out; for a converter it detaches the edge from the
        /// helper drain and points it back at the converter node.
        /// </summary>
        public void visit(Operation.NodeBehaviorRemoveInput op)
        {
            NodeBehavior b = (NodeBehavior) op.getB().getObject();
            Edge e = (Edge) op.getE().getObject();
            if (b is PoolBehavior pb)
                op.addPostEffect(new PoolBehaviorRemoveInput(pb.getMetaObject(), e.getMetaObject()));
            if (b is SourceBehavior sb)
                op.addPostEffect(new SourceBehaviorRemoveInput(sb.getMetaObject(), e.getMetaObject()));
            if (b is DrainBehavior db)
                op.addPostEffect(new DrainBehaviorRemoveInput(db.getMetaObject(), e.getMetaObject()));
            if (b is ConverterBehavior cb)
                op.addPostEffect(new ConverterBehaviorRemoveInput(cb.getMetaObject(), e.getMetaObject()));
        }

        /// <summary>
        /// Output fan-out; a converter's outputs are re-homed on its helper source.
        /// </summary>
        public void visit(Operation.NodeBehaviorAddOutput op)
        {
            NodeBehavior b = (NodeBehavior) op.getB().getObject();
            Edge e = (Edge) op.getE().getObject();
            if (b is PoolBehavior pb)
                op.addPostEffect(new PoolBehaviorAddOutput(pb.getMetaObject(), e.getMetaObject()));
            if (b is SourceBehavior sb)
                op.addPostEffect(new SourceBehaviorAddOutput(sb.getMetaObject(), e.getMetaObject()));
            if (b is DrainBehavior db)
                op.addPostEffect(new DrainBehaviorAddOutput(db.getMetaObject(), e.getMetaObject()));
            if (b is ConverterBehavior cb)
                op.addPostEffect(new ConverterBehaviorAddOutput(cb.getMetaObject(), e.getMetaObject()));
        }

        /// <summary>
        /// Removal counterpart of the output fan-out.
        /// </summary>
        public void visit(Operation.NodeBehaviorRemoveOutput op)
        {
            NodeBehavior b = (NodeBehavior) op.getB().getObject();
            Edge e = (Edge) op.getE().getObject();
            if (b is PoolBehavior pb)
                op.addPostEffect(new PoolBehaviorRemoveOutput(pb.getMetaObject(), e.getMetaObject()));
            if (b is SourceBehavior sb)
                op.addPostEffect(new SourceBehaviorRemoveOutput(sb.getMetaObject(), e.getMetaObject()));
            if (b is DrainBehavior db)
                op.addPostEffect(new DrainBehaviorRemoveOutput(db.getMetaObject(), e.getMetaObject()));
            if (b is ConverterBehavior cb)
                op.addPostEffect(new ConverterBehaviorRemoveOutput(cb.getMetaObject(), e.getMetaObject()));
        }

        /// <summary>
        /// Trigger fan-out; a converter's triggers are re-homed on its helper source.
        /// </summary>
        public void visit(Operation.NodeBehaviorAddTrigger op)
        {
            NodeBehavior b = (NodeBehavior) op.getB().getObject();
            Edge e = (Edge) op.getE().getObject();
            if (b is PoolBehavior pb)
                op.addPostEffect(new PoolBehaviorAddTrigger(pb.getMetaObject(), e.getMetaObject()));
            if (b is SourceBehavior sb)
                op.addPostEffect(new SourceBehaviorAddTrigger(sb.getMetaObject(), e.getMetaObject()));
            if (b is DrainBehavior db)
                op.addPostEffect(new DrainBehaviorAddTrigger(db.getMetaObject(), e.getMetaObject()));
            if (b is ConverterBehavior cb)
                op.addPostEffect(new ConverterBehaviorAddTrigger(cb.getMetaObject(), e.getMetaObject()));
        }

        /// <summary>
        /// Removal counterpart of the trigger fan-out.
        /// </summary>
        public void visit(Operation.NodeBehaviorRemoveTrigger op)
        {
            NodeBehavior b = (NodeBehavior) op.getB().getObject();
            Edge e = (Edge) op.getE().getObject();
            if (b is PoolBehavior pb)
                op.addPostEffect(new PoolBehaviorRemoveTrigger(pb.getMetaObject(), e.getMetaObject()));
            if (b is SourceBehavior sb)
                op.addPostEffect(new SourceBehaviorRemoveTrigger(sb.getMetaObject(), e.getMetaObject()));
            if (b is DrainBehavior db)
                op.addPostEffect(new DrainBehaviorRemoveTrigger(db.getMetaObject(), e.getMetaObject()));
            if (b is ConverterBehavior cb)
                op.addPostEffect(new ConverterBehaviorRemoveTrigger(cb.getMetaObject(), e.getMetaObject()));
        }

        /// <summary>
        /// Condition fan-out; the converter branch lands on the helper source's trigger list, as
        /// described at ConverterBehaviorAddCondition.
        /// </summary>
        public void visit(Operation.NodeBehaviorAddCondition op)
        {
            NodeBehavior b = (NodeBehavior) op.getB().getObject();
            Edge ce = (Edge) op.getCe().getObject();
            if (b is PoolBehavior pb)
                op.addPostEffect(new PoolBehaviorAddCondition(pb.getMetaObject(), ce.getMetaObject()));
            if (b is SourceBehavior sb)
                op.addPostEffect(new SourceBehaviorAddCondition(sb.getMetaObject(), ce.getMetaObject()));
            if (b is DrainBehavior db)
                op.addPostEffect(new DrainBehaviorAddCondition(db.getMetaObject(), ce.getMetaObject()));
            if (b is ConverterBehavior cb)
                op.addPostEffect(new ConverterBehaviorAddCondition(cb.getMetaObject(), ce.getMetaObject()));
        }

        /// <summary>
        /// Removal counterpart of the condition fan-out.
        /// </summary>
        public void visit(Operation.NodeBehaviorRemoveCondition op)
        {
            NodeBehavior b = (NodeBehavior) op.getB().getObject();
            Edge ce = (Edge) op.getCe().getObject();
            if (b is PoolBehavior pb)
                op.addPostEffect(new PoolBehaviorRemoveCondition(pb.getMetaObject(), ce.getMetaObject()));
            if (b is SourceBehavior sb)
                op.addPostEffect(new SourceBehaviorRemoveCondition(sb.getMetaObject(), ce.getMetaObject()));
            if (b is DrainBehavior db)
                op.addPostEffect(new DrainBehaviorRemoveCondition(db.getMetaObject(), ce.getMetaObject()));
            if (b is ConverterBehavior cb)
                op.addPostEffect(new ConverterBehaviorRemoveCondition(cb.getMetaObject(), ce.getMetaObject()));
        }

        public void visit(Operation.PoolBehaviorCreate op) {}

        public void visit(Operation.PoolBehaviorDelete op) {}

        /// <summary>
        /// Writes the pool's name onto its node through the Actual operation, which ends the
        /// routing.
        /// </summary>
        public void visit(Operation.PoolBehaviorSetName op)
        {
            PoolBehavior b = (PoolBehavior) op.getB().getObject();
            string name = op.getName().getValue();
            op.addPostEffect(new NodeActualSetName(b.n.getMetaObject(), Patcher.encode(name)));
        }

        /// <summary>
        /// Sends the new amount to each engine in the node's program, paired with the pool's
        /// current max. A program with no engines queues nothing.
        /// </summary>
        public void visit(Operation.PoolBehaviorSetAt op)
        {
            PoolBehavior b = (PoolBehavior) op.getB().getObject();
            int at = op.getAt().getValue();
            foreach (MMEngine on in b.n.p.engines)
                op.addPostEffect(new RTState.Operation.MMEngineSetAt(
                    on.getMetaObject(), b.n.getMetaObject(), Patcher.encode(at), Patcher.encode(b.max)));
        }

        /// <summary>
        /// Sends the new max to each engine in the node's program; the amount is left unchanged.
        /// </summary>
        public void visit(Operation.PoolBehaviorSetMax op)
        {
            PoolBehavior b = (PoolBehavior) op.getB().getObject();
            int max = op.getMax().getValue();
            foreach (MMEngine on in b.n.p.engines)
                op.addPostEffect(new RTState.Operation.MMEngineSetMax(
                    on.getMetaObject(), b.n.getMetaObject(), Patcher.encode(max)));
        }

        /// <summary>
        /// The pool edge-list operations below mirror the change onto the owning node through the
        /// matching Actual operation.
        /// </summary>
        public void visit(Operation.PoolBehaviorAddInput op)
        {
            PoolBehavior b = (PoolBehavior) op.getB().getObject();
            Edge e = (Edge) op.getF().getObject();
            op.addPostEffect(new NodeActualAddInput(b.n.getMetaObject(), e.getMetaObject()));
        }
        
        public void visit(Operation.PoolBehaviorRemoveInput op)
        {
            PoolBehavior b = (PoolBehavior) op.getB().getObject();
            Edge e = (Edge) op.getF().getObject();
            op.addPostEffect(new NodeActualRemoveInput(b.n.getMetaObject(), e.getMetaObject()));
        }

        public void visit(Operation.PoolBehaviorAddOutput op)
        {
            PoolBehavior b = (PoolBehavior) op.getB().getObject();
            Edge e = (Edge) op.getF().getObject();
            op.addPostEffect(new NodeActualAddOutput(b.n.getMetaObject(), e.getMetaObject()));
        }
        
        public void visit(Operation.PoolBehaviorRemoveOutput op)
        {
            PoolBehavior b = (PoolBehavior) op.getB().getObject();
            Edge e = (Edge) op.getF().getObject();
            op.addPostEffect(new NodeActualRemoveOutput(b.n.getMetaObject(), e.getMetaObject()));
        }

        public void visit(Operation.PoolBehaviorAddTrigger op)
        {
            PoolBehavior b = (PoolBehavior) op.getB().getObject();
            Edge e = (Edge) op.getT().getObject();
            op.addPostEffect(new NodeActualAddTrigger(b.n.getMetaObject(), e.getMetaObject()));
        }
        
        public void visit(Operation.PoolBehaviorRemoveTrigger op)
        {
            PoolBehavior b = (PoolBehavior) op.getB().getObject();
            Edge e = (Edge) op.getT().getObject();
            op.addPostEffect(new NodeActualRemoveTrigger(b.n.getMetaObject(), e.getMetaObject()));
        }

        public void visit(Operation.PoolBehaviorAddCondition op)
        {
            PoolBehavior b = (PoolBehavior) op.getB().getObject();
            Edge e = (Edge) op.getT().getObject();
            op.addPostEffect(new NodeActualAddCondition(b.n.getMetaObject(), e.getMetaObject()));
        }
        
        public void visit(Operation.PoolBehaviorRemoveCondition op)
        {
            PoolBehavior b = (PoolBehavior) op.getB().getObject();
            Edge e = (Edge) op.getT().getObject();
            op.addPostEffect(new NodeActualRemoveCondition(b.n.getMetaObject(), e.getMetaObject()));
        }

        public void visit(Operation.ProgramCreate op) {}

        public void visit(Operation.ProgramDelete op) {}

        /// <summary>
        /// Appends at the current element count, so a program holding 3 elements inserts the new
        /// one at index 3, the end. Every engine of the program is also told about the element.
        /// </summary>
        public void visit(Operation.ProgramAddElement op)
        {
            Program p = (Program) op.getP().getObject();
            Element e = (Element) op.getE().getObject();
            int at = p.elements.getCount();
            op.addPostEffect(new ProgramInsertElementAt(p.getMetaObject(), e.getMetaObject(), Patcher.encode(at)));
            foreach (MMEngine on in p.engines)
                op.addPostEffect(new MMEngineAddElement(on.getMetaObject(), e.getMetaObject()));
        }

        /// <summary>
        /// Records the element's current index, so the positional removal takes out exactly that
        /// slot, and removes the element from every engine.
        /// </summary>
        public void visit(Operation.ProgramRemoveElement op)
        {
            Program p = (Program) op.getP().getObject();
            Element e = (Element) op.getE().getObject();
            int at = p.elements.indexOf(e);
            op.addPostEffect(new ProgramRemoveElementAt(p.getMetaObject(), e.getMetaObject(), Patcher.encode(at)));
            foreach (MMEngine on in p.engines)
                op.addPostEffect(new MMEngineRemoveElement(on.getMetaObject(), e.getMetaObject()));
        }

        public void visit(Operation.ProgramInsertElementAt op) {}

        public void visit(Operation.ProgramRemoveElementAt op) {}

        public void visit(Operation.ProgramAddEngine op) {}

        public void visit(Operation.ProgramRemoveEngine op) {}

        public void visit(Operation.ProgramAddHUD op) {}

        public void visit(Operation.ProgramRemoveHUD op) {}

        public void visit(Operation.SourceBehaviorCreate op) {}

        public void visit(Operation.SourceBehaviorDelete op) {}

        /// <summary>
        /// Writes the source's name onto its node through the Actual operation, which ends the
        /// routing.
        /// </summary>
        public void visit(Operation.SourceBehaviorSetName op)
        {
            SourceBehavior b = (SourceBehavior) op.getB().getObject();
            string name = op.getName().getValue();
            op.addPostEffect(new NodeActualSetName(b.n.getMetaObject(), Patcher.encode(name)));
        }

        /// <summary>
        /// The source edge-list operations below mirror the change onto the owning node through the
        /// matching Actual operation, the same way the pool and drain ones do.
        /// </summary>
        public void visit(Operation.SourceBehaviorAddInput op)
        {
            SourceBehavior b = (SourceBehavior) op.getB().getObject();
            Edge e = (Edge) op.getF().getObject();
            op.addPostEffect(new NodeActualAddInput(b.n.getMetaObject(), e.getMetaObject()));
        }
        
        public void visit(Operation.SourceBehaviorRemoveInput op)
        {
            SourceBehavior b = (SourceBehavior) op.getB().getObject();
            Edge e = (Edge) op.getF().getObject();
            op.addPostEffect(new NodeActualRemoveInput(b.n.getMetaObject(), e.getMetaObject()));
        }

        public void visit(Operation.SourceBehaviorAddOutput op)
        {
            SourceBehavior b = (SourceBehavior) op.getB().getObject();
            Edge e = (Edge) op.getF().getObject();
            op.addPostEffect(new NodeActualAddOutput(b.n.getMetaObject(), e.getMetaObject()));
        }
        
        public void visit(Operation.SourceBehaviorRemoveOutput op)
        {
            SourceBehavior b = (SourceBehavior) op.getB().getObject();
            Edge e = (Edge) op.getF().getObject();
            op.addPostEffect(new NodeActualRemoveOutput(b.n.getMetaObject(), e.getMetaObject()));
        }

        public void visit(Operation.SourceBehaviorAddTrigger op)
        {
            SourceBehavior b = (SourceBehavior) op.getB().getObject();
            Edge e = (Edge) op.getT().getObject();
            op.addPostEffect(new NodeActualAddTrigger(b.n.getMetaObject(), e.getMetaObject()));
        }
        
        public void visit(Operation.SourceBehaviorRemoveTrigger op)
        {
            SourceBehavior b = (SourceBehavior) op.getB().getObject();
            Edge e = (Edge) op.getT().getObject();
            op.addPostEffect(new NodeActualRemoveTrigger(b.n.getMetaObject(), e.getMetaObject()));
        }

        public void visit(Operation.SourceBehaviorAddCondition op)
        {
            SourceBehavior b = (SourceBehavior) op.getB().getObject();
            Edge e = (Edge) op.getC().getObject();
            op.addPostEffect(new NodeActualAddCondition(b.n.getMetaObject(), e.getMetaObject()));
        }
        
        public void visit(Operation.SourceBehaviorRemoveCondition op)
        {
            SourceBehavior b = (SourceBehavior) op.getB().getObject();
            Edge e = (Edge) op.getC().getObject();
            op.addPostEffect(new NodeActualRemoveCondition(b.n.getMetaObject(), e.getMetaObject()));
        }
    }
}
