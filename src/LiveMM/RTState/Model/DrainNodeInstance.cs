/*
 * Runtime instance of a drain node. It holds the defining diagram node and a triggered flag, and
 * it prints the node with " (*)" appended when triggered.
 */
using Delta.LiveMM.Diagram.Model;

namespace Delta.LiveMM.RTState.Model {
    public class DrainNodeInstance : NodeInstance {

        public Node node;

        public bool triggered;

        public Node getNode() {
   			return node;
   		}

         public bool getTriggered() {
   			return triggered;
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
   			return result;
   		}

   		public override void accept(IVisitor visitor) {
   			visitor.visit(this);
   		}

   	}

}
