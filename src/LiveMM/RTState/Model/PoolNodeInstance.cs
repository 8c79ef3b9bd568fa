/*
 * Runtime instance of a pool node. It holds the defining node, a triggered flag and an integer
 * amount, and it prints the amount after the node.
 */
using Delta.LiveMM.Diagram.Model;

namespace Delta.LiveMM.RTState.Model {
    public class PoolNodeInstance : NodeInstance {

        public Node node;

        public bool triggered;

        public int amount;

        public Node getNode() {
   			return node;
   		}

          public bool getTriggered() {
   			return triggered;
   		}

          public int getAmount() {
   			return amount;
   		}

        public override Node getDefNode() {
   			return this.node;
   		}

   		public override bool isTriggered() {
   			return this.triggered;
   		}

   		public override string ToString() {
   			string result = this.node.ToString(false);
   			if(this.triggered) {
   				result = result + " (*)";
   			}
   			// For example, a triggered pool holding 5 prints the node followed by " (*) = 5".
   			result = result + " = " + this.amount;
   			return result;
   		}

   		public override void accept(IVisitor visitor) {
   			visitor.visit(this);
   		}

   	}

}
