using Delta.LiveMM.Expression.Model;
using Delta.Model.BaseType;

namespace Delta.LiveMM.Diagram.Model
{
    /// <summary>
	/// Defines a class for edges. Each edge must be contained in a program, have a source node and a target node. Each edge has an edge type.
	/// </summary>
    public class Edge : Element
    {
		/// <summary>
		/// The name of the edge
		/// </summary>
		public string name;
		/// <summary>
		/// True if the edge is visible
		/// </summary>
		public bool visible;
		/// <summary>
		/// The program to which the edge belongs
		/// </summary>
		[Reference]
		public Program p;
		/// <summary>
		/// The source node of the edge
		/// </summary>
		[Reference]
		public Node src;
		/// <summary>
		/// The target node of the edge
		/// </summary>
		[Reference]
		public Node tgt;
		/// <summary>
		/// The type of the edge. This type must match the the edge type of a corresponding edge behavior.
		/// </summary>
		public EdgeT t;
		/// <summary>
		/// The x location of the corresponding text palette
		/// </summary>
		public int x;
		/// <summary>
		/// The y location of the corresponding text palette
		/// </summary>
		public int y;
		/// <summary>
		/// The corresponding expression of the text palette as a string
		/// </summary>
		public string expression;
		/// <summary>
		/// The corresponding expression of the text palette as an expression type
		/// </summary>
		[Reference]
		public Exp exp;

		/// <summary>
		/// Gets the name of the edge.
		/// </summary>
		/// <returns>The name.</returns>
		public string getName() {
			return name;
		}

		/// <summary>
		/// Gets the visible bool, True if the edge is visible.
		/// </summary>
		/// <returns><c>true</c>, if visible was gotten, <c>false</c> otherwise.</returns>
		public bool getVisible() {
			return visible;
		}

		/// <summary>
		/// Gets the program of the edge.
		/// </summary>
		/// <returns>The program.</returns>
		public Program getP() {
			return p;
		}

		/// <summary>
		/// Gets the source node of the edge.
		/// </summary>
		/// <returns>The source node.</returns>
		public Node getSrc() {
			return src;
		}

		/// <summary>
		/// Gets the target node of the edge.
		/// </summary>
		/// <returns>The target node.</returns>
		public Node getTgt() {
			return tgt;
		}

		/// <summary>
		/// Gets the type of the edge.
		/// </summary>
		/// <returns>The type.</returns>
		public EdgeT getT() {
			return t;
		}

		/// <summary>
		/// Gets the x position of the text palette.
		/// </summary>
		/// <returns>The x position.</returns>
		public int getX() {
			return x;
		}

		/// <summary>
		/// Gets the y position of the text palette.
		/// </summary>
		/// <returns>The y position.</returns>
		public int getY() {
			return y;
		}

		/// <summary>
		/// Gets the string expression of the text palette.
		/// </summary>
		/// <returns>The expression.</returns>
		public string getExpression() {
			return expression;
		}

		/// <summary>
		/// Gets the internal representation of the expression of the text palette.
		/// </summary>
		/// <returns>The expression type.</returns>
		public Exp getExp() {
			return exp;
		}

		/// <summary>
		/// Determines the type of an edge from its expression.
		/// </summary>
		/// <returns>The type.</returns>
		/// <param name="exp">The internal representation of the expression.</param>
		/// <param name="expType">The expression type.</param>
		public EdgeT getEdgeType(Exp exp, ExpT expType) {
			// Any expression type other than Int or Bool leaves the result at Error.
			EdgeT result = EdgeT.Error;
			// Here paresing of node/edges is determined
			// Depending on expression edges are trigger or flow
			if (expType == ExpT.Int) {
				// An Int expression becomes a trigger only when it is a binary expression whose
				// two operands are both the literal 1. Every other Int form becomes a flow, for
				// example 1 and 2, a variable operand, or a single literal.
				if (exp is BinExp) {
					BinExp binExp = (BinExp) exp;
					if (binExp.lhs is IntExp) {
						IntExp lhs = (IntExp) binExp.lhs;
						if (binExp.rhs is IntExp) {
							IntExp rhs = (IntExp) binExp.rhs;
							// The operator of the binary expression is not examined; only the two
							// literal values decide.
							if (lhs.val == 1 && rhs.val == 1) {
								result = EdgeT.Trigger;
							}
							else {
								result = EdgeT.Flow;
							}
						}
						else {
							result = EdgeT.Flow;
						}
					}
					else {
						result = EdgeT.Flow;
					}
				}
				else {
					result = EdgeT.Flow;
				}
			}
			// This check is separate from the Int branch, and the two types cannot both match, so
			// a Bool expression always ends as Condition.
			if (expType == ExpT.Bool) {
				result = EdgeT.Condition;
			}
       
			return result;
		}
 
		/// <summary>
		/// Gets the visibility of the edge.
		/// </summary>
		/// <returns><c>true</c>, if visibility was gotten, <c>false</c> otherwise.</returns>
		public override bool isVisible()
		{
			return visible;
		}

		/// <summary>
		/// Transform the edge to a string. The string does not contain the location.
		/// </summary>
		/// <param name="showLocation">True</param>
		/// <returns>The string representation of the edge</returns>
		public override string ToString(bool showLocation) {
			// The showLocation flag is ignored; the result is the same as ToString().
			return ToString();
		}

		/// <summary>
		/// Transform the edge to a string.
		/// </summary>
		/// <returns>The string representation of the edge</returns>
		public override string ToString() {
			string s = "";
			// An Undefined edge gets no "invisible" prefix. An invisible edge of type Error yields
			// only "invisible ", because no branch below adds to it.
			if (!visible && t != EdgeT.Undefined) {
				s += "invisible ";
			}
			if (t == EdgeT.Flow) {
				// If src or tgt is null, this line throws on reading its name.
				s = s + name + " : " + cleanName(src.name) + " -" + expression + "-> " + cleanName(tgt.name);
			}
			if (t == EdgeT.Trigger) {
				// Trigger edges print the raw node names without cleanName and omit the
				// expression.
				s = s + name + " : " + src.name + " .*.> " + tgt.name;
			}
			if (t == EdgeT.Condition) {
				// Condition edges print the expression between dots where flow edges use dashes,
				// for example "c : a .x > 1.> b".
				s = s + name + " : " + cleanName(src.name) + " ." + expression + ".> " + cleanName(tgt.name);	
			}
			return s;
		}
		
		/// <summary>
		/// Removes "_source" and "_drain" from the edge name 
		/// </summary>
		/// <returns>The clean name.</returns>
		/// <param name="name">Name.</param>
		private string cleanName(string name) {
			// Replace removes every occurrence anywhere in the name, not only a trailing suffix,
			// so "gold_drain" becomes "gold" and "a_drain_b" becomes "a_b".
			name = name.Replace("_drain", "");
			name = name.Replace("_source", "");
			return name;
		}	

		/// <summary>
		/// Accept the specified visitor, calling the appropriate visit method for the type.
		/// </summary>
		/// <param name="visitor">The visitor.</param>
        public override void accept(IVisitor visitor) {
        	visitor.visit(this);
        }        
    }
}
