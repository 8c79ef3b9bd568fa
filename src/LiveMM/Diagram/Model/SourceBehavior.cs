/*
 * Source behavior for a node: it keeps a back-reference to that node and renders as "source"
 * followed by the node name, e.g. "source a".
 */
using Delta.Model.BaseType;

namespace Delta.LiveMM.Diagram.Model
{
	public class SourceBehavior : NodeBehavior
	{
		[Reference] public Node n;

		public Node getN() { return n; }

		public override string ToString()
		{
			return "source";
		}

		public override string ToString(string name)
		{
			return ToString() + " " + name;
		}

		public override void accept(IVisitor visitor) 
		{ 
			visitor.visit(this); 
		}
	}
}
