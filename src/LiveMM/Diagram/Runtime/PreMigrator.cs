/*
 * Expands an incoming Event with preparatory operations. preMigrate passes only Diagram IOperation
 * events to their accept method, which calls back the visit overload for the event's concrete
 * type, and that overload attaches follow-up operations to the same event through addPreEffect.
 * Six overloads add anything: converter-behavior deletion, edge deletion, edge type change, node
 * deletion, node rename and program deletion; every other overload is empty. The visitor's only
 * field is the Patcher from construction. Each non-empty overload reads the model objects behind
 * the operation's meta-object references to decide what to queue.
 */
using Delta.LiveMM.Diagram.Model;
using Delta.LiveMM.Diagram.Operation;
using Delta.LiveMM.RTState.Model;
using Delta.LiveMM.RTState.Operation;
using Delta.Runtime;
using Delta.Game.UI.Model;
using Delta.Game.UI.Operation;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.Diagram.Runtime {

    public class PreMigrator : IPreMigrator, Delta.LiveMM.Diagram.Operation.IVisitor {
        private readonly Patcher patcher;
        public PreMigrator(Patcher patcher) {
            this.patcher = patcher; }
        /// <summary>
        /// Any other event is left untouched. For an IOperation, accept inside the concrete class
        /// picks the overload; for example, a ConverterBehaviorDelete event lands in
        /// visit(ConverterBehaviorDelete).
        /// </summary>
        public void preMigrate(Event evt) {
            if (evt is Delta.LiveMM.Diagram.Operation.IOperation op) {
                op.accept(this);
            }
        }
        public void visit(ConverterBehaviorCreate op) {
        }
        /// <summary>
        /// Resolves the behavior from b and queues ElementDelete for the meta objects of its t, s
        /// and d members, in that order. The cast throws InvalidCastException if b does not resolve
        /// to a ConverterBehavior.
        /// </summary>
        public void visit(ConverterBehaviorDelete op) {
            var b = (ConverterBehavior) op.getB().getObject();
            var n = (Node) op.getN().getObject();
            op.addPreEffect(new ElementDelete(b.t.getMetaObject()));
            op.addPreEffect(new ElementDelete(b.s.getMetaObject()));
            op.addPreEffect(new ElementDelete(b.d.getMetaObject()));
        }
        /// <summary>
        /// Like ConverterBehaviorCreate above, this and each following overload up to EdgeDelete
        /// adds no pre-effects.
        /// </summary>
        public void visit(ConverterBehaviorInitEdges op) { }
        public void visit(ConverterBehaviorDeinitEdges op) { }
        public void visit(ConverterBehaviorSetName op) { }
        public void visit(ConverterBehaviorAddInput op) { }
        public void visit(ConverterBehaviorAddOutput op) { }
        public void visit(ConverterBehaviorAddTrigger op) { }
        public void visit(ConverterBehaviorRemoveInput op) { }
        public void visit(ConverterBehaviorRemoveOutput op) { }
        public void visit(ConverterBehaviorRemoveTrigger op) { }
        public void visit(ConverterBehaviorAddCondition op) { }
        public void visit(ConverterBehaviorRemoveCondition op) { }
        public void visit(ConverterBehaviorStoreSource op) { }
        public void visit(ConverterBehaviorStoreDrain op) { }
        public void visit(ConverterBehaviorStoreTrigger op) { }
        public void visit(DrainBehaviorCreate op) { }
        public void visit(DrainBehaviorDelete op) { }
        public void visit(DrainBehaviorSetName op) { }
        public void visit(DrainBehaviorAddInput op) { }
        public void visit(DrainBehaviorRemoveInput op) { }
        public void visit(DrainBehaviorAddOutput op) { }
        public void visit(DrainBehaviorRemoveOutput op) { }
        public void visit(DrainBehaviorAddTrigger op) { }
        public void visit(DrainBehaviorRemoveTrigger op) { }
        public void visit(DrainBehaviorAddCondition op) { }
        public void visit(DrainBehaviorRemoveCondition op) { }
        public void visit(EdgeCreate op) { }
        /// <summary>
        /// Queues four pre-effects in this order. EdgeSetExpression gives the edge the encoded
        /// empty string, then come NodeRemoveOutput on the source, NodeRemoveInput on the target
        /// and ProgramRemoveElement on the program.
        /// </summary>
        public void visit(EdgeDelete op) {
            var edge = (Edge) op.getE().getObject();
            var program = (Program) op.getP().getObject();
            var name = op.getName().getValue();
            var src = (Node) op.getSrc().getObject();
            var tgt = (Node) op.getTgt().getObject();
            var visible = op.getVisible().getValue();
            op.addPreEffect(new EdgeSetExpression(edge.getMetaObject(),
              Patcher.encode("")));
            op.addPreEffect(new NodeRemoveOutput(src.getMetaObject(), edge.getMetaObject()));
            op.addPreEffect(new NodeRemoveInput(tgt.getMetaObject(), edge.getMetaObject()));
            op.addPreEffect(new ProgramRemoveElement(program.getMetaObject(), edge.getMetaObject()));
        }
        /// <summary>
        /// Among the remaining edge operations only EdgeSetEdgeType queues pre-effects; the others
        /// pass through as they arrive.
        /// </summary>
        public void visit(EdgeSetName op) { }
        public void visit(EdgeSetSource op) { }
        public void visit(EdgeSetTarget op) { }
        /// <summary>
        /// Does nothing when the requested type equals the current edge.t. Otherwise the first
        /// three checks queue removals for the old type and the last three queue additions for the
        /// new one, so old-type removals always come first. For example, Flow to Trigger queues
        /// NodeRemoveInput on tgt, NodeRemoveOutput on src, then NodeAddTrigger on src.
        /// </summary>
        public void visit(EdgeSetEdgeType op) {
            var edge = (Edge) op.getE().getObject();
            var t = (EdgeT) op.getT().getValue();
            if (edge.t != t) {
                // Trigger pre-effects always name the source node, Condition pre-effects the
                // target node.
                if (edge.t == EdgeT.Trigger) {
                    op.addPreEffect(new NodeRemoveTrigger(edge.src.getMetaObject(),
                      edge.getMetaObject()));
                }
                // Flow is the only type that touches both ends: the target comes first, then the
                // source, and the additions below use the same order.
                if (edge.t == EdgeT.Flow) {
                    op.addPreEffect(new NodeRemoveInput(edge.tgt.getMetaObject(),
                      edge.getMetaObject()));
                    op.addPreEffect(new NodeRemoveOutput(edge.src.getMetaObject(),
                      edge.getMetaObject()));
                }
                if (edge.t == EdgeT.Condition) {
                    op.addPreEffect(new NodeRemoveCondition(edge.tgt.getMetaObject(),
                      edge.getMetaObject()));
                }
                // An old type that matches none of the three checks above queues no removal, but a
                // matching new type is still added here.
                if (t == EdgeT.Trigger) {
                    op.addPreEffect(new NodeAddTrigger(edge.src.getMetaObject(),
                      edge.getMetaObject()));
                }
                if (t == EdgeT.Flow) {
                    op.addPreEffect(new NodeAddInput(edge.tgt.getMetaObject(),
                      edge.getMetaObject()));
                    op.addPreEffect(new NodeAddOutput(edge.src.getMetaObject(),
                      edge.getMetaObject()));
                }
                if (t == EdgeT.Condition) {
                    op.addPreEffect(new NodeAddCondition(edge.tgt.getMetaObject(),
                      edge.getMetaObject()));
                }
            }
        }
        public void visit(EdgeSetVisible op) { }
        public void visit(EdgeUpdateLocation op) { }
        public void visit(EdgeSetLocation op) { }
        public void visit(EdgeSetExpression op) { }
        public void visit(EdgeTypeSuccess op) { }
        public void visit(EdgeSyntaxError op) { }
        public void visit(EdgeTypeError op) { }
        /// <summary>
        /// ElementDelete, which several overloads here queue as a pre-effect, adds no further
        /// pre-effects of its own through this visitor.
        /// </summary>
        public void visit(ElementDelete op) { }
        public void visit(NodeCreate op) { }
        /// <summary>
        /// Builds node-removal pre-effects in a fixed order. It queues a HUDUpdateDelete carrying
        /// the encoded node name for every HUD of the program, then ProgramRemoveElement for the
        /// node. After that comes an ElementDelete for each connected edge, and last
        /// NodeBehaviorDelete for the node's behavior.
        /// </summary>
        public void visit(NodeDelete op) {
            var node = (Node)op.getN().getObject();
            var program = (Program)op.getP().getObject();
            var t = (NodeT)op.getT().getValue();
            var name = op.getName().getValue();
            var visible = op.getVisible().getValue();
            foreach (var hud in program.huds) {
                op.addPreEffect(new HUDUpdateDelete(
                    hud.getMetaObject(),
                    Patcher.encode(name)
                ));
            }
            op.addPreEffect(new ProgramRemoveElement(
              program.getMetaObject(), node.getMetaObject()));
            // Edges are gathered from program.elements by comparing their src and tgt with the
            // node by reference. The two checks are separate, so a self-loop edge whose ends are
            // both this node is passed to addElement twice with the same delSet.
            var delSet = new Set<Element>();
            foreach (var ed in program.elements) {
                if (ed is Edge && ((Edge) ed).tgt == node) {
                    node.addElement(delSet, (Edge) ed);
                }
                if (ed is Edge && ((Edge) ed).src == node) {
                    node.addElement(delSet, (Edge) ed);
                }
            }
            // One ElementDelete per entry that ended up in delSet, in the set's enumeration order,
            // all after the ProgramRemoveElement above.
            foreach (var ed in delSet) {
                op.addPreEffect(new ElementDelete(ed.getMetaObject()));
            }
            // Queued last, after every edge deletion.
            op.addPreEffect(new NodeBehaviorDelete(node.behavior.getMetaObject()));
        }
        public void visit(NodeBecomePool op) { }
        public void visit(NodeBecomeSource op) { }
        public void visit(NodeBecomeDrain op) { }
        public void visit(NodeBecomeConverter op) { }
        /// <summary>
        /// For each HUD of the node's program, queues HUDUpdateName pairing the encoded current
        /// node.name with the encoded new name from the operation. If the program has no HUDs,
        /// nothing is queued.
        /// </summary>
        public void visit(NodeActualSetName op) {
            var node = (Node)op.getN().getObject();
            var name = op.getName().getValue();
            foreach (var hud in node.p.huds) {
                op.addPreEffect(new HUDUpdateName(
                    hud.getMetaObject(),
                    Patcher.encode(node.name),
                    Patcher.encode(name)
                ));
            }
            
        }
        public void visit(NodeSetName op) { }
        public void visit(NodeSetNodeType op) { }
        public void visit(NodeSetLocation op) { }
        public void visit(NodeSetPoolBehavior op) { }
        public void visit(NodeSetSourceBehavior op) { }
        public void visit(NodeSetDrainBehavior op) { }
        public void visit(NodeSetConverterBehavior op) { }
        public void visit(NodeSetWhen op) { }
        public void visit(NodeSetAct op) { }
        public void visit(NodeSetHow op) { }
        public void visit(NodeSetVisible op) { }
        /// <summary>
        /// The node add and remove operations that EdgeSetEdgeType and EdgeDelete queue are empty
        /// here, so this visitor adds nothing further for them.
        /// </summary>
        public void visit(NodeAddTrigger op) { }
        public void visit(NodeRemoveTrigger op) { }
        public void visit(NodeAddCondition op) { }
        public void visit(NodeRemoveCondition op) { }
        public void visit(NodeAddOutput op) { }
        public void visit(NodeRemoveOutput op) { }
        public void visit(NodeAddInput op) { }
        public void visit(NodeRemoveInput op) { }
        public void visit(NodeActualAddInput op) { }
        public void visit(NodeActualRemoveInput op) { }
        public void visit(NodeActualAddOutput op) { }
        public void visit(NodeActualRemoveOutput op) { }
        public void visit(NodeActualAddTrigger op) { }
        public void visit(NodeActualRemoveTrigger op) { }
        public void visit(NodeActualAddCondition op) { }
        public void visit(NodeActualRemoveCondition op) { }
        /// <summary>
        /// NodeBehaviorDelete, queued last by visit(NodeDelete), is empty here as well.
        /// </summary>
        public void visit(NodeBehaviorDelete op) { }
        public void visit(NodeBehaviorSetName op) { }
        public void visit(NodeBehaviorAddInput op) { }
        public void visit(NodeBehaviorRemoveInput op) { }
        public void visit(NodeBehaviorAddOutput op) { }
        public void visit(NodeBehaviorRemoveOutput op) { }
        public void visit(NodeBehaviorAddTrigger op) { }
        public void visit(NodeBehaviorRemoveTrigger op) { }
        public void visit(NodeBehaviorAddCondition op) { }
        public void visit(NodeBehaviorRemoveCondition op) { }
        public void visit(PoolBehaviorCreate op) { }
        public void visit(PoolBehaviorDelete op) { }
        public void visit(PoolBehaviorSetName op) { }
        public void visit(PoolBehaviorSetAt op) { }
        public void visit(PoolBehaviorSetMax op) { }
        public void visit(PoolBehaviorAddInput op) { }
        public void visit(PoolBehaviorRemoveInput op) { }
        public void visit(PoolBehaviorAddOutput op) { }
        public void visit(PoolBehaviorRemoveOutput op) { }
        public void visit(PoolBehaviorAddTrigger op) { }
        public void visit(PoolBehaviorRemoveTrigger op) { }
        public void visit(PoolBehaviorAddCondition op) { }
        public void visit(PoolBehaviorRemoveCondition op) { }
        public void visit(ProgramCreate op) { }
        /// <summary>
        /// Makes two passes over the elements: visible edges first, then visible nodes, so every
        /// edge deletion precedes every node deletion. For example, elements [nodeA, edge1, nodeB]
        /// give edge1, nodeA, nodeB. Elements whose isVisible() is false get no ElementDelete here.
        /// </summary>
        public void visit(ProgramDelete op) {
            var p = (Program) op.getP().getObject();
            foreach (var e in p.elements) {
                if (e.isVisible() && e is Edge) {
                    op.addPreEffect(new ElementDelete(e.getMetaObject()));
                }
            }
            foreach (var e in p.elements) {
                if (e.isVisible() && e is Node) {
                    op.addPreEffect(new ElementDelete(e.getMetaObject()));
                }
            }
            // Engines and then HUDs are queued after all elements, each pre-effect naming both the
            // item and the program.
            foreach (var e in p.engines) {
                op.addPreEffect(new MMEngineDelete(e.getMetaObject(), p.getMetaObject()));
            }
            foreach (var h in p.huds) {
                op.addPreEffect(new HUDDelete(h.getMetaObject(), p.getMetaObject()));
            }
        }
        /// <summary>
        /// Program element, engine and HUD list changes, including the ProgramRemoveElement queued
        /// by edge and node deletion, get no pre-effects.
        /// </summary>
        public void visit(ProgramAddElement op) { }
        public void visit(ProgramRemoveElement op) { }
        public void visit(ProgramInsertElementAt op) { }
        public void visit(ProgramRemoveElementAt op) { }
        public void visit(ProgramAddEngine op) { }
        public void visit(ProgramRemoveEngine op) { }
        public void visit(ProgramAddHUD op) { }
        public void visit(ProgramRemoveHUD op) { }
        /// <summary>
        /// Source behavior operations, like the pool, drain and node behavior ones above, pass
        /// through unchanged.
        /// </summary>
        public void visit(SourceBehaviorCreate op) { }
        public void visit(SourceBehaviorDelete op) { }
        public void visit(SourceBehaviorSetName op) { }
        public void visit(SourceBehaviorAddInput op) { }
        public void visit(SourceBehaviorRemoveInput op) { }
        public void visit(SourceBehaviorAddOutput op) { }
        public void visit(SourceBehaviorRemoveOutput op) { }
        public void visit(SourceBehaviorAddTrigger op) { }
        public void visit(SourceBehaviorRemoveTrigger op) { }
        public void visit(SourceBehaviorAddCondition op) { }
        public void visit(SourceBehaviorRemoveCondition op) { }
    }

}
