/*
 * Pool behavior for a node: it keeps a back-reference to that node plus at and max values, and
 * renders as "pool" followed by the node name and any set limits.
 */
using Delta.Model.BaseType;

namespace Delta.LiveMM.Diagram.Model
{
	public class PoolBehavior : NodeBehavior
	{
		[Reference] public Node n;
		public int at;
		public int max;

		public Node getN() {return n;}
		
		public int getAt() { return at; }

		public int getMax() { return max; }

		public override string ToString()
		{
			return "pool";
		}

		public override string ToString(string name)
		{
			string result = ToString() + " " + name;
			// Zero means unset, so that part is left out; at 0 and max 10 on node "p" gives "pool
			// p max 10".
			if (at != 0) result += " at " + at;
			if (max != 0) result += " max " + max;
			return result;
		}

		public override void accept(IVisitor visitor) 
		{ 
			visitor.visit(this); 
		}
	}
}
