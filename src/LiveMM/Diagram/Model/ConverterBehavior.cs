using Delta.Model.BaseType;

namespace Delta.LiveMM.Diagram.Model
{	
	/// <summary>
	/// Defines a class for converter nodes which converts data from drain to source inside a single node
	/// </summary>
    public class ConverterBehavior : NodeBehavior
    {
		/// <summary>
		/// The node in a diagram to which the behavior is attached
		/// </summary>
		[Reference]
		public Node n;
		/// <summary>
		/// The drain connected to the converter
		/// </summary>
		public Node d;
		/// <summary>
		/// The trigger connected to the converter
		/// </summary>
		public Edge t;
		/// <summary>
		/// The source connected with the converter
		/// </summary>
		public Node s;
	
		/// <summary>
		/// Get the node of the converter behavior.
		/// </summary>
		/// <returns>The node.</returns>
		public Node getN() {
			// Only n carries the Reference attribute; d, t and s are plain fields and may be null
			// if never assigned.
			return n;
		}
		
		/// <summary>
		/// Get the drain of the converter behavior.
		/// </summary>
		/// <returns>The drain.</returns>
		public Node getD() {
			return d;
		}
		
		/// <summary>
		/// Get the trigger of the converter behavior.
		/// </summary>
		/// <returns>The trigger.</returns>
		public Edge getT() {
			return t;
		}
		
		/// <summary>
		/// Get the source of the converter behavior.
		/// </summary>
		/// <returns>The source.</returns>
		public Node getS() {
			return s;
		}

		/// <summary>
		/// Transform a converter  behavior into a string.
		/// </summary>
		/// <returns>The string representation..</returns>
        public override string ToString() {
			// This fixed keyword is the prefix used by ToString(name).
			return "converter";
		}

		/// <summary>
		/// Transform a converter behavior into a string.
		/// </summary>
		/// <param name="name">Name.</param>
		/// <returns>The string representation.</returns>
		public override string ToString(string name) {
			// With name "gold" this gives "converter gold".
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
