/*
 * Turns diagram operations into callbacks on registered listeners. Notifier is the visitor: notify
 * hands itself to the operation's accept, which picks the visit overload for the operation's
 * concrete type. That overload reads the operation's values and calls the matching callback on
 * listeners of one kind, chosen by the edge, node or program they watch. After the visit, notify
 * calls onUpdate on every program listener. The four listener lists are filled and emptied through
 * the addObserver and removeObserver overloads, and many visit overloads are empty, so those
 * operations lead only to the onUpdate pass.
 */
using Delta.LiveMM.Diagram.Interface;
using Delta.LiveMM.Diagram.Model;
using Delta.LiveMM.Diagram.Operation;
using Delta.LiveMM.RTState.Model;
using Delta.Model.BaseType;

namespace Delta.LiveMM.Diagram.Runtime
{
	public class Notifier : Delta.LiveMM.Diagram.Operation.IVisitor
	{
		/// <summary>
		/// Diagram listeners are told only of ProgramCreate, and every one of them is called, with
		/// no filter by program.
		/// </summary>
		private readonly List<DiagramListener> diagramListeners;
		/// <summary>
		/// Node listeners are picked per operation by comparing their getNode() with the node the
		/// operation carries.
		/// </summary>
		private readonly List<NodeListener> nodeListeners;
		/// <summary>
		/// Edge listeners are picked per operation by comparing their getEdge() with the edge the
		/// operation carries.
		/// </summary>
		private readonly List<EdgeListener> edgeListeners;
		/// <summary>
		/// Program listeners are picked by getProgram() for create, delete and engine events, and
		/// all of them get onUpdate at the end of every notify call.
		/// </summary>
		private readonly List<ProgramListener> programListeners;

		/// <summary>
		/// All four lists start empty, so no callback happens until a listener is registered
		/// through addObserver.
		/// </summary>
		public Notifier()
		{
			this.diagramListeners = new List<DiagramListener>();
			this.nodeListeners = new List<NodeListener>();
			this.edgeListeners = new List<EdgeListener>();
			this.programListeners = new List<ProgramListener>();
		}

		/// <summary>
		/// The overload is chosen at compile time from the argument's static type, so an object
		/// implementing several listener interfaces must be passed with a cast for each list it
		/// should join, or the call is ambiguous.
		/// </summary>
		public void addObserver(DiagramListener listener)
		{
			this.diagramListeners.add(listener);
		}

		public void addObserver(NodeListener listener)
		{
			this.nodeListeners.add(listener);
		}

		public void addObserver(EdgeListener listener)
		{
			this.edgeListeners.add(listener);
		}

		public void addObserver(ProgramListener listener)
		{
			this.programListeners.add(listener);
		}

		/// <summary>
		/// Removal touches only the list that matches the argument's static type, mirroring
		/// addObserver.
		/// </summary>
		public void removeObserver(DiagramListener listener)
		{
			this.diagramListeners.remove(listener);
		}

		public void removeObserver(NodeListener listener)
		{
			this.nodeListeners.remove(listener);
		}

		public void removeObserver(EdgeListener listener)
		{
			this.edgeListeners.remove(listener);
		}

		public void removeObserver(ProgramListener listener)
		{
			this.programListeners.remove(listener);
		}

		/**
		 * Notify observers of a diagram event.
		 *
		 * Program listeners are notified in a separate cycle
		 * to update the connection between model objects
		 * created by IVisitor implementations.
		 */
		public void notify(IOperation evt)
		{
			// Delegate the notifying to the concrete handling of the Visitor
			evt.accept(this);

			// Notifying listener for diagram rendering
			var pListeners = this.programListeners.copy();

			// This pass starts only after accept has returned, so every per-element callback of
			// the event has already run; it also runs for operations whose visit overload is
			// empty.
			foreach (ProgramListener pL in pListeners)
			{
				// onUpdate takes no arguments, so a program listener cannot tell from it which
				// operation caused the update.
				pL.onUpdate();
			}
		}

		/// <summary>
		/// An empty overload like this one means the operation produces no per-element callback,
		/// and its only effect is the onUpdate pass in notify.
		/// </summary>
		public void visit(NodeBehaviorDelete op)
		{
		}

		public void visit(NodeBehaviorSetName op)
		{
		}

		public void visit(NodeBehaviorAddInput op)
		{
		}

		public void visit(NodeBehaviorRemoveInput op)
		{
		}

		public void visit(NodeBehaviorAddOutput op)
		{
		}

		public void visit(NodeBehaviorRemoveOutput op)
		{
		}

		public void visit(NodeBehaviorAddTrigger op)
		{
		}

		public void visit(NodeBehaviorRemoveTrigger op)
		{
		}

		public void visit(ConverterBehaviorCreate op)
		{
		}

		public void visit(NodeBehaviorAddCondition op)
		{
		}

		public void visit(NodeBehaviorRemoveCondition op)
		{
		}

		public void visit(ConverterBehaviorDelete op)
		{
		}

		public void visit(ConverterBehaviorInitEdges op)
		{
		}

		public void visit(ConverterBehaviorDeinitEdges op)
		{
		}

		public void visit(ConverterBehaviorSetName op)
		{
		}

		public void visit(ConverterBehaviorAddInput op)
		{
		}

		public void visit(ConverterBehaviorAddOutput op)
		{
		}

		public void visit(ConverterBehaviorAddTrigger op)
		{
		}

		public void visit(ConverterBehaviorRemoveInput op)
		{
		}

		public void visit(ConverterBehaviorRemoveOutput op)
		{
		}

		public void visit(ConverterBehaviorRemoveTrigger op)
		{
		}

		public void visit(ConverterBehaviorStoreSource op)
		{
		}

		public void visit(ConverterBehaviorStoreDrain op)
		{
		}

		public void visit(ConverterBehaviorStoreTrigger op)
		{
		}

		public void visit(ConverterBehaviorAddCondition op)
		{
		}

		public void visit(ConverterBehaviorRemoveCondition op)
		{
		}

		public void visit(DrainBehaviorCreate op)
		{
		}

		public void visit(DrainBehaviorDelete op)
		{
		}

		public void visit(DrainBehaviorSetName op)
		{
		}

		public void visit(DrainBehaviorAddInput op)
		{
		}

		public void visit(DrainBehaviorRemoveInput op)
		{
		}

		public void visit(DrainBehaviorAddOutput op)
		{
		}

		public void visit(DrainBehaviorRemoveOutput op)
		{
		}

		public void visit(DrainBehaviorAddTrigger op)
		{
		}

		public void visit(DrainBehaviorRemoveTrigger op)
		{
		}

		public void visit(DrainBehaviorAddCondition op)
		{
		}

		public void visit(DrainBehaviorRemoveCondition op)
		{
		}

		public void visit(EdgeTypeError op)
		{
			// getObject<Edge>() yields the edge the error refers to; only listeners whose
			// getEdge() equals it get onTypeError, and if none match the loop does nothing.
			var model = op.getE().getObject<Edge>();
			var list = this.edgeListeners.copy();

			foreach (EdgeListener l in list)
			{
				if (l.getEdge() == model)
					l.onTypeError();
			}
		}

		public void visit(ElementDelete op)
		{
		}

		public void visit(EdgeCreate op)
		{
			// Edge listeners are not told of creation; the owning program's listeners get the new
			// edge together with its name, source node, target node and visibility.
			var edge = op.getE().getObject<Edge>();
			var model = op.getP().getObject<Program>();

			var name = op.getName().getValue();
			var source = op.getSrc().getObject<Node>();
			var target = op.getTgt().getObject<Node>();

			var visible = op.getVisible().getValue();

			var list = this.programListeners.copy();

			foreach (ProgramListener pl in list)
			{
				// A listener bound to another program is skipped, so creating an edge in one
				// program never reaches listeners of a second program.
				if (pl.getProgram() == model)
					pl.onEdgeCreate(edge, name, source, target, visible);
			}
		}

		public void visit(EdgeDelete op)
		{
			var edge = op.getE().getObject<Edge>();
			var model = op.getP().getObject<Program>();

			var name = op.getName().getValue();
			var source = op.getSrc().getObject<Node>();
			var target = op.getTgt().getObject<Node>();

			var visible = op.getVisible().getValue();

			var eList = this.edgeListeners.copy();
			var pList = this.programListeners.copy();

			// Program listeners are told before the deleted edge's own listeners get onDelete;
			// reversing these loops changes the order callbacks see.
			foreach (ProgramListener pl in pList)
			{
				if (pl.getProgram() == model)
					pl.onEdgeDelete(edge, name, source, target, visible);
			}

			// Both lists were copied before either loop ran, so the copies are taken before any
			// listener runs.
			foreach (EdgeListener l in eList)
			{
				if (l.getEdge() == edge)
					l.onDelete();
			}
		}

		public void visit(EdgeSetSource op)
		{
		}

		public void visit(EdgeSetTarget op)
		{
		}

		public void visit(EdgeSetEdgeType op)
		{
			var model = op.getE().getObject<Edge>();
			// The operation's value is cast to EdgeT before the loop, so the type listeners
			// receive is EdgeT.
			var type = (EdgeT)op.getT().getValue();
			var list = this.edgeListeners.copy();

			foreach (EdgeListener l in list)
			{
				if (l.getEdge() == model)
					l.onSetEdgeType(type);
			}
		}

		/// <summary>
		/// The new name goes only to listeners of this edge; program listeners learn of it only
		/// through onUpdate.
		/// </summary>
		public void visit(EdgeSetName op)
		{
			var model = op.getE().getObject<Edge>();
			var name = op.getName().getValue();
			var list = this.edgeListeners.copy();

			foreach (EdgeListener l in list)
			{
				if (l.getEdge() == model)
					l.onSetName(name);
			}
		}

		/// <summary>
		/// Visibility is forwarded as read from the operation.
		/// </summary>
		public void visit(EdgeSetVisible op)
		{
			var model = op.getE().getObject<Edge>();
			var visible = op.getVisible().getValue();
			var list = this.edgeListeners.copy();

			foreach (EdgeListener l in list)
			{
				if (l.getEdge() == model)
					l.onSetVisible(visible);
			}
		}

		public void visit(EdgeUpdateLocation op)
		{
		}

		public void visit(NodeCreate op)
		{
			// As with edges, node listeners are not told of creation; program listeners of the
			// owning program get the node, its name and its visibility.
			var node = op.getN().getObject<Node>();
			var model = op.getP().getObject<Program>();

			var name = op.getName().getValue();
			var visible = op.getVisible().getValue();

			var list = this.programListeners.copy();

			foreach (ProgramListener pl in list)
			{
				if (pl.getProgram() == model)
					pl.onNodeCreate(node, name, visible);
			}
		}

		public void visit(NodeDelete op)
		{
			var node = op.getN().getObject<Node>();
			var model = op.getP().getObject<Program>();

			var name = op.getName().getValue();
			var visible = op.getVisible().getValue();

			var nList = this.nodeListeners.copy();
			var pList = this.programListeners.copy();

			// Same order as EdgeDelete: the program listeners are told first, then the node's own
			// listeners get onDelete.
			foreach (ProgramListener pl in pList)
			{
				if (pl.getProgram() == model)
					pl.onNodeDelete(node, name, visible);
			}

			foreach (NodeListener l in nList)
			{
				if (l.getNode() == node)
					l.onDelete();
			}
		}

		public void visit(NodeBecomePool op)
		{
			var model = op.getN().getObject<Node>();
			var list = this.nodeListeners.copy();

			foreach (NodeListener l in list)
			{
				// onBecomePool is always called with the literal arguments 0 and 0; nothing is
				// read from the operation besides the node.
				if (l.getNode() == model)
					l.onBecomePool(0, 0);
			}
		}

		public void visit(NodeBecomeSource op)
		{
			var model = op.getN().getObject<Node>();
			var list = this.nodeListeners.copy();

			foreach (NodeListener l in list)
			{
				if (l.getNode() == model)
					l.onBecomeSource();
			}
		}

		public void visit(NodeBecomeDrain op)
		{
			var model = op.getN().getObject<Node>();
			var list = this.nodeListeners.copy();

			foreach (NodeListener l in list)
			{
				if (l.getNode() == model)
					l.onBecomeDrain();
			}
		}

		public void visit(NodeBecomeConverter op)
		{
			var model = op.getN().getObject<Node>();
			var list = this.nodeListeners.copy();

			foreach (NodeListener l in list)
			{
				if (l.getNode() == model)
					l.onBecomeConverter();
			}
		}

		public void visit(NodeActualSetName op)
		{
		}

		/// <summary>
		/// Only NodeSetName reaches node listeners; NodeActualSetName has an empty overload.
		/// </summary>
		public void visit(NodeSetName op)
		{
			var model = op.getN().getObject<Node>();
			var name = op.getName().getValue();
			var list = this.nodeListeners.copy();

			foreach (NodeListener l in list)
			{
				if (l.getNode() == model)
					l.onSetName(name);
			}
		}

		public void visit(NodeSetNodeType op)
		{
		}

		public void visit(NodeSetPoolBehavior op)
		{
		}

		public void visit(NodeSetSourceBehavior op)
		{
		}

		public void visit(NodeSetDrainBehavior op)
		{
		}

		public void visit(NodeSetConverterBehavior op)
		{
		}

		public void visit(NodeSetWhen op)
		{
			var model = op.getN().getObject<Node>();
			// When, Act and How in this and the next two overloads are each cast from the
			// operation's value before being forwarded.
			var when = (When)op.getWhen().getValue();
			var list = this.nodeListeners.copy();

			foreach (NodeListener l in list)
			{
				if (l.getNode() == model)
					l.onSetWhen(when);
			}
		}

		public void visit(NodeSetAct op)
		{
			var model = op.getN().getObject<Node>();
			var act = (Act)op.getAct().getValue();
			var list = this.nodeListeners.copy();

			foreach (NodeListener l in list)
			{
				if (l.getNode() == model)
					l.onSetAct(act);
			}
		}

		public void visit(NodeSetHow op)
		{
			var model = op.getN().getObject<Node>();
			var how = (How)op.getHow().getValue();
			var list = this.nodeListeners.copy();

			foreach (NodeListener l in list)
			{
				if (l.getNode() == model)
					l.onSetHow(how);
			}
		}

		public void visit(NodeSetVisible op)
		{
			var model = op.getN().getObject<Node>();
			var visible = op.getVisible().getValue();
			var list = this.nodeListeners.copy();

			foreach (NodeListener l in list)
			{
				if (l.getNode() == model)
					l.onSetVisible(visible);
			}
		}

		/// <summary>
		/// The x and y values go to the node's listeners as read from the operation, with no
		/// conversion.
		/// </summary>
		public void visit(NodeSetLocation op)
		{
			var model = op.getN().getObject<Node>();
			var x = op.getX().getValue();
			var y = op.getY().getValue();
			var list = this.nodeListeners.copy();

			foreach (NodeListener l in list)
			{
				if (l.getNode() == model)
					l.onSetLocation(x, y);
			}
		}

		/// <summary>
		/// The edge version of the location update follows the node version but picks listeners by
		/// edge.
		/// </summary>
		public void visit(EdgeSetLocation op)
		{
			var model = op.getE().getObject<Edge>();
			var x = op.getX().getValue();
			var y = op.getY().getValue();
			var list = this.edgeListeners.copy();

			foreach (EdgeListener l in list)
			{
				if (l.getEdge() == model)
					l.onSetLocation(x, y);
			}
		}

		/// <summary>
		/// The expression is forwarded as read; no parsing happens here, and the success and error
		/// results arrive later as separate operations.
		/// </summary>
		public void visit(EdgeSetExpression op)
		{
			var model = op.getE().getObject<Edge>();
			var expression = op.getExpression().getValue();
			var list = this.edgeListeners.copy();

			foreach (EdgeListener l in list)
			{
				if (l.getEdge() == model)
					l.onSetExpression(expression);
			}
		}

		/// <summary>
		/// EdgeTypeSuccess, EdgeTypeError and EdgeSyntaxError each call a different edge listener
		/// callback, so a listener sees one callback per result operation.
		/// </summary>
		public void visit(EdgeTypeSuccess op)
		{
			var model = op.getE().getObject<Edge>();
			var list = this.edgeListeners.copy();

			foreach (EdgeListener l in list)
			{
				if (l.getEdge() == model)
					l.onTypeSuccess();
			}
		}

		public void visit(EdgeSyntaxError op)
		{
			var model = op.getE().getObject<Edge>();
			var list = this.edgeListeners.copy();

			foreach (EdgeListener l in list)
			{
				if (l.getEdge() == model)
					l.onSyntaxError();
			}
		}

		public void visit(NodeAddTrigger op)
		{
		}

		public void visit(NodeRemoveTrigger op)
		{
		}

		public void visit(NodeAddOutput op)
		{
		}

		public void visit(NodeRemoveOutput op)
		{
		}

		public void visit(NodeAddInput op)
		{
		}

		public void visit(NodeRemoveInput op)
		{
		}

		public void visit(NodeActualAddInput op)
		{
		}

		public void visit(NodeActualRemoveInput op)
		{
		}

		public void visit(NodeActualAddOutput op)
		{
		}

		public void visit(NodeActualRemoveOutput op)
		{
		}

		public void visit(NodeActualAddTrigger op)
		{
		}

		public void visit(NodeActualRemoveTrigger op)
		{
		}

		public void visit(NodeAddCondition op)
		{
		}

		public void visit(NodeRemoveCondition op)
		{
		}

		public void visit(NodeActualAddCondition op)
		{
		}

		public void visit(NodeActualRemoveCondition op)
		{
		}

        public void visit(PoolBehaviorCreate op)
        {
        }

        public void visit(PoolBehaviorDelete op)
        {
        }

        public void visit(PoolBehaviorSetName op)
        {
        }

        public void visit(PoolBehaviorSetAt op)
        {
			// The operation names a PoolBehavior, not a node, so getN() moves from the behavior to
			// its node, and node listeners are matched against that node.
			var model = op.getB().getObject<PoolBehavior>().getN();
			var at = op.getAt().getValue();
			var list = this.nodeListeners.copy();

			foreach (NodeListener l in list)
			{
				if (l.getNode() == model)
					l.onSetAt(at);
			}
		}

        public void visit(PoolBehaviorSetMax op)
        {
			// The max value takes the same route as the at value: from behavior to node, then to
			// that node's listeners.
			var model = op.getB().getObject<PoolBehavior>().getN();
			var max = op.getMax().getValue();
			var list = this.nodeListeners.copy();

            foreach (NodeListener l in list)
			{
				if (l.getNode() == model)
					l.onSetMax(max);
			}
		}

        /// <summary>
        /// Pool behavior input, output, trigger and condition changes below have empty overloads
        /// and cause only the onUpdate pass.
        /// </summary>
        public void visit(PoolBehaviorAddInput op)
        {
        }

        public void visit(PoolBehaviorRemoveInput op)
        {
        }

        public void visit(PoolBehaviorAddOutput op)
        {
        }

        public void visit(PoolBehaviorRemoveOutput op)
        {
        }

        public void visit(PoolBehaviorAddTrigger op)
        {
        }

        public void visit(PoolBehaviorRemoveTrigger op)
        {
        }

        public void visit(PoolBehaviorAddCondition op)
        {
        }

        public void visit(PoolBehaviorRemoveCondition op)
        {
        }

        public void visit(ProgramCreate op)
		{
			// Every diagram listener gets the new program with no filtering, since at this point
			// no program listener is bound to it.
			var model = op.getP().getObject<Program>();
			var list = this.diagramListeners.copy();

			foreach (DiagramListener l in list)
			{
				l.onProgramCreate(model);
			}
		}

		public void visit(ProgramDelete op)
		{
			// Program listeners bound to the deleted program get onDelete; because notify calls
			// copy() only after accept returns, a listener that removes itself here is left out of
			// the onUpdate pass that follows.
			var model = op.getP().getObject<Program>();
			var list = this.programListeners.copy();

			foreach (ProgramListener l in list)
			{
				if (l.getProgram() == model)
					l.onDelete();
			}
		}

		public void visit(ProgramAddElement op)
		{
		}

		public void visit(ProgramRemoveElement op)
		{
		}

		public void visit(ProgramInsertElementAt op)
		{
		}

		public void visit(ProgramRemoveElementAt op)
		{
		}

		public void visit(ProgramAddEngine op)
		{
			// The engine and its program are read from the operation, and only listeners of that
			// program get onMMEngineCreate.
			var model = op.getE().getObject<MMEngine>();
			var program = op.getP().getObject<Program>();

			var list = this.programListeners.copy();

			foreach (ProgramListener l in list)
			{
				if (l.getProgram() == program)
					l.onMMEngineCreate(model);
			}
		}

		public void visit(ProgramRemoveEngine op)
		{
			// Removal mirrors ProgramAddEngine, calling onMMEngineDelete on listeners of the same
			// program.
			var model = op.getE().getObject<MMEngine>();
			var program = op.getP().getObject<Program>();

			var list = this.programListeners.copy();

			foreach (ProgramListener l in list)
			{
				if (l.getProgram() == program)
					l.onMMEngineDelete(model);
			}
		}

		/// <summary>
		/// HUD changes have empty overloads, so they lead only to the onUpdate pass.
		/// </summary>
		public void visit(ProgramAddHUD op)
		{
		}

		public void visit(ProgramRemoveHUD op)
		{
		}

		/// <summary>
		/// None of the source behavior overloads from here on call any listener.
		/// </summary>
		public void visit(SourceBehaviorCreate op)
		{
		}

		public void visit(SourceBehaviorDelete op)
		{
		}

		public void visit(SourceBehaviorSetName op)
		{
		}

		public void visit(SourceBehaviorAddInput op)
		{
		}

		public void visit(SourceBehaviorRemoveInput op)
		{
		}

		public void visit(SourceBehaviorAddOutput op)
		{
		}

		public void visit(SourceBehaviorRemoveOutput op)
		{
		}

		public void visit(SourceBehaviorAddTrigger op)
		{
		}

		public void visit(SourceBehaviorRemoveTrigger op)
		{
		}

		public void visit(SourceBehaviorAddCondition op)
		{
		}

		public void visit(SourceBehaviorRemoveCondition op)
		{
		}
	}
}
