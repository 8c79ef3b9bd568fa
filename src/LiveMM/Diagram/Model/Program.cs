/*
 * A program keeps an ordered element list plus engine and HUD sets, and finds nodes or edges by
 * scanning the list linearly. Each single-result lookup returns the first match in list order, or
 * null when nothing matches. getEdges instead collects every edge that touches a node. Text
 * rendering joins the visible elements, one per line.
 */
using Delta.Model.BaseType;
using Delta.LiveMM.RTState.Model;
using Delta.Game.UI.Model;

namespace Delta.LiveMM.Diagram.Model
{
	public class Program: IPatchable, INode
	{
		[Reference] private IMetaObject metaObject;
		public List<Element> elements;
		public Set<MMEngine> engines;
		public Set<HUD> huds;

		public IMetaObject getMetaObject() { return metaObject; }
		
		public List<Element> getElements() { return elements; }
		
		public Set<MMEngine> getEngines() { return engines; }
		
		public Set<HUD> getHuds() { return huds; }

		public Node getNode(string nodeName)
		{
			Node result = null;
			// Names are compared with string ==, which compares values by ordinal order; if two
			// nodes share a name, the earlier one wins.
			foreach (Element e in elements)
				if (e is Node ne && ne.getName() == nodeName)
				{
					result = ne;
					break;
				}
			return result;
		}

		public Edge getEdge(string edgeName)
		{
			Edge result = null;
			foreach (Element e in elements)
				if (e is Edge ee && ee.getName() == edgeName)
				{
					result = ee;
					break;
				}
			return result;
		}
		
		/// <summary>
		/// Direction matters: the edge must run from srcNode to tgtNode, so a reverse edge of the
		/// same kind does not match.
		/// </summary>
		public Edge getConditionEdge(Node srcNode, Node tgtNode)
		{
			Edge result = null;
			foreach (Element e in elements)
				if (e is Edge ce && ce.t == EdgeT.Condition && ce.src == srcNode && ce.tgt == tgtNode)
				{
					result = ce;
					break;
				}
			return result;
		}

		/// <summary>
		/// Takes edges of every kind in either direction. A self-loop is added only once, because
		/// the || stops at the first true test. The result is a new set, which is empty when
		/// nothing touches n.
		/// </summary>
		public Set<Edge> getEdges(Node n)
		{
			Set<Edge> result = new Set<Edge>();
			foreach (Element e in elements)
				if (e is Edge ce)
					if (ce.src == n || ce.tgt == n)
						result.add(ce);
			return result;
		}

		public Edge getFlowEdge(Node srcNode, Node tgtNode)
		{
			Edge result = null;
			foreach (Element e in elements)
				if (e is Edge fe && fe.t == EdgeT.Flow && fe.src == srcNode && fe.tgt == tgtNode)
				{
					result = fe;
					break;
				}
			return result;
		}

		public Edge getTriggerEdge(Node srcNode, Node tgtNode)
		{
			Edge result = null;
			foreach (Element e in elements)
				if (e is Edge te && te.t == EdgeT.Trigger && te.src == srcNode && te.tgt == tgtNode)
				{
					result = te;
					break;
				}
			return result;
		}

		public override string ToString()
		{
			return ToString(true);
		}

		public string ToString(bool showLocation)
		{
			string result = "";
			// Elements that are not visible are skipped, and every included line ends with a
			// newline, so an empty list gives "".
			foreach (Element e in elements)
				if (e.isVisible())
					result += e.ToString(showLocation) + "\n";
			return result;
		}

		public void setMetaObject(IMetaObject metaObject)
		{
			this.metaObject = metaObject;
		}

		public void accept(IVisitor visitor)
		{
			visitor.visit(this);
		}
	}
}
