using Delta.Model.BaseType;

namespace Delta.LiveMM.Diagram.Model
{	
	/// <summary>
	/// Defines a class for drain nodes, which transform data of the connected edge or program node.
	/// </summary>
    public class DrainBehavior : NodeBehavior
    {
		/// <summary>
		/// The node in a diagram to which the behavior is attached
		/// </summary>
		[Reference]
		public Node n;

		/// <summary>
		/// Get the node of the drain behavior.
		/// </summary>
		/// <returns>The node.</returns>
		public Node getN() {
			// This may be null if n was never assigned.
			return n;
		}

		/// <summary>
		/// Transform a drain behavior into a string.
		/// </summary>
		/// <returns>The string representation..</returns>
        public override string ToString() {
			// This fixed keyword is the prefix used by ToString(name).
			return "drain";
		}

		/// <summary>
		/// Transform a drain behavior into a string.
		/// </summary>
		/// <param name="name">Name.</param>
		/// <returns>The string representation.</returns>
		public override string ToString(string name) {
			// With name "gold" this gives "drain gold".
			return ToString() + " " + name;
		}

		/// <summary>
		/// Accept the specified visitor, calling the appropriate visit method for the type.
		/// </summary>
		/// <param name="visitor">The visitor.</param>
        public override void accept(IVisitor visitor) {
        	// The visitor picks the handler by this class's static type, so each behavior class
        	// needs its own accept method.
        	visitor.visit(this);
        }    	
    }
}
