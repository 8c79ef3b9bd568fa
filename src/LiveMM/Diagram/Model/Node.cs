/*
 * A diagram node holds its name, owning program, four edge sets, position and the when, act and
 * how modifiers. Its text form lists the modifier keywords first and then hands the body to its
 * behavior object.
 */
using Delta.Model.BaseType;

namespace Delta.LiveMM.Diagram.Model
{
	public class Node : Element
	{
		public string name;
		[Reference] public Program p;
		public Set<Edge> input;
		public Set<Edge> output;
		public Set<Edge> triggers;
		public Set<Edge> conditions;
		public int x;
		public int y;
		public NodeT t;
		public NodeBehavior behavior;
		public When when;
		public Act act;
		public How how;
		public bool visible;

		public string getName() { return name; }

		public Program getP() { return p; }

		public Set<Edge> getInput() { return input; }

		public Set<Edge> getOutput() { return output; }

		public Set<Edge> getTriggers() { return triggers; }

		public Set<Edge> getConditions() { return conditions; }

		public int getX() { return x; }

		public int getY() { return y; }

		public NodeT getT() { return t; }

		public NodeBehavior getBehavior() { return behavior; }

		public When getWhen() { return when; }

		public Act getAct() { return act; }

		public How getHow() { return how; }

		public bool getVisible() { return visible; }

		/// <summary>
		/// Uses none of the node's own state: it adds e to the caller's set and returns true
		/// whatever add does.
		/// </summary>
		public bool addElement(Set<Element> es, Element e)
		{
			es.add(e);
			return true;
		}

		public override bool isVisible() { return visible; }

		public override string ToString()
		{
			return ToString(true);
		}

		public override string ToString(bool showLocation)
		{
			string result = "";
			// Keywords come in a fixed order: invisible, then when, act, how. For example, an
			// invisible Auto Push node named "a" at (3, 4) with a source behavior renders as
			// "invisible auto push source a @(3, 4)".
			if (!visible) result += "invisible ";
			if (when == When.Auto) result += "auto ";
			if (when == When.User) result += "user ";
			if (when == When.Start) result += "start ";
			if (act == Act.Push) result += "push ";
			if (how == How.All) result += "all ";
			// The behavior must be set, or this dereference throws.
			result += behavior.ToString(name);
			if (showLocation) result += " @(" + x + ", " + y + ")";
			return result;
		}

		public override void accept(IVisitor visitor)
		{
			visitor.visit(this);
		}
	}
}
