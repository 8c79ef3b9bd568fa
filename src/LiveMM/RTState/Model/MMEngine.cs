/*
 * Runtime state of the diagram engine: the map from diagram nodes to their instances, work lists,
 * the evaluation context, recorded flows and a random source. stepEdge moves resources along one
 * edge. It evaluates the edge's expression to get the requested amount, and stepEdgeAny or
 * stepEdgeAll settles the actual amount using availability and capacity from evalContext. When the
 * amount is positive, it records a Flow and updates pool values through evalContext's old and new
 * value store.
 */
using System;
using Delta.Model.BaseType;
using Delta.Game.Play.Model;
using Delta.LiveMM.Diagram.Model;
using Delta.LiveMM.Expression.Model;
using Delta.LiveMM.Eval.Model;

namespace Delta.LiveMM.RTState.Model {
    public class MMEngine : IPatchable, INode {

        [Reference]
        private IMetaObject metaObject;

        /// <summary>
        /// stepEdge looks up both endpoints of the edge in this map.
        /// </summary>
        public Map<Node, NodeInstance> state;

        public Set<VieGame> games;

        public List<NodeInstance> pullAllWork;

        public List<NodeInstance> pullAnyWork;

        public List<NodeInstance> pushAllWork;

        public List<NodeInstance> pushAnyWork;

        public Program program;

        public bool change;

        public EvalContext evalContext;

        /// <summary>
        /// stepEdge appends one Flow per transfer that moves a positive amount.
        /// </summary>
        public List<Flow> flows;

        public Random random;


    /* ---------------------------------- Methods --------------------------------- */

   		public IMetaObject getMetaObject() {
   			return this.metaObject;
   		}

   		public Map<Node, NodeInstance> getState() {
   			return this.state;
   		}

   		public Set<VieGame> getGames() {
   			return this.games;
   		}

   		public List<NodeInstance> getPullAllWork() {
   			return this.pullAllWork;
   		}

   		public List<NodeInstance> getPullAnyWork() {
   			return this.pullAnyWork;
   		}

   		public List<NodeInstance> getPushAllWork() {
   			return this.pushAllWork;
   		}

   		public List<NodeInstance> getPushAnyWork() {
   			return this.pushAnyWork;
   		}

   		public Program getProgram() {
   			return this.program;
   		}

   		public bool getChange() {
   			return this.change;
   		}

   		public EvalContext getEvalContext() {
   			return this.evalContext;
   		}

   		public List<Flow> getFlows() {
   			return this.flows;
   		}

   		public Random getRandom() {
   			return this.random;
   		}

   		/// <summary>
   		/// Returns true only when a positive amount was moved, and false otherwise.
   		/// </summary>
   		public bool stepEdge(Edge edge, Act act, How how) {
   			bool result = true;
   	
   			// initialize
   			Node srcNode = edge.src;
   			Node tgtNode = edge.tgt;
   	
   			NodeInstance srcNodeInstance = this.state[srcNode];
   			NodeInstance tgtNodeInstance = this.state[tgtNode];
   	
   			// decide on amount
   			Exp exp = edge.getExp();
   	
   			Evaluator evaluator = new Evaluator();
   			Val val = evaluator.eval(this.evalContext, exp);
   	
   			// A null or non-integer result leaves requested at 0.
   			int requested = 0;
   			if(val != null) {
   				if(val is IntVal) {
   					requested = ((IntVal) val).val;
   				}
   			}
   	
   			// decide based on procedure
   			int amount = 0;
   	
   			// Any may move a partial amount, while All moves the full request or nothing.
   			if(how == How.Any) {
   				amount = this.stepEdgeAny(requested, srcNodeInstance, tgtNodeInstance);
   			}
   			if(how == How.All) {
   				amount = this.stepEdgeAll(requested, srcNodeInstance, tgtNodeInstance);
   			}
   			
   			// Zero or negative outcomes move nothing and record no flow. An unknown How value also
   			// lands here, since amount stays 0.
   			if(amount <= 0) {
   				return false;
   			}
   	
   			// admin flow
   			this.flows.add(new Flow(srcNodeInstance, edge, tgtNodeInstance, amount));
   	
   			// state change
   			if(srcNodeInstance is PoolNodeInstance) {
   				// Values are read as old and written as new; a later flow reads what an earlier one
   				// stored. Example: a pool at 5 sending 3 stores 2.
   				int oldValue = this.evalContext.getOldValue(((PoolNodeInstance) srcNodeInstance));
   				oldValue = oldValue - amount;
   				this.evalContext.storeNewValue(((PoolNodeInstance) srcNodeInstance), oldValue);
   			}
   			
   			// The target gains the same amount; for example, 3 sent into a pool at 4 stores 7.
   			// Endpoints that are not pools have no stored value updated here.
   			if(tgtNodeInstance is PoolNodeInstance) {
   				int oldValue = this.evalContext.getOldValue(((PoolNodeInstance) tgtNodeInstance));
   				oldValue = oldValue + amount;
   				this.evalContext.storeNewValue(((PoolNodeInstance) tgtNodeInstance), oldValue);
   			}
   	
   			return result;
   		}

   		/// <summary>
   		/// Picks a partial amount. If the source can supply the request, it returns the request
   		/// when the target can hold it, or else the target's capacity. Otherwise it returns the
   		/// available amount when the target can hold that, or else the capacity. Example: requested
   		/// 5 with available 3 and room for 3 gives 3.
   		/// </summary>
   		public int stepEdgeAny(int requested, NodeInstance srcNodeInstance, NodeInstance tgtNodeInstance) {
   			int result = 0;
   			int availableAmount = this.evalContext.getAvailable(srcNodeInstance);
   			int capacityAmount = this.evalContext.getCapacity(tgtNodeInstance);
   	
   			if(this.evalContext.hasResources(srcNodeInstance, requested)) {
   				if(this.evalContext.hasCapacity(tgtNodeInstance, requested)) {
   					result = requested;
   				} else {
   					result = capacityAmount;
   				}
   			} else {
   				if(this.evalContext.hasCapacity(tgtNodeInstance, availableAmount)) {
   					result = availableAmount;
   				} else {
   					result = capacityAmount;
   				}
   			}
   	
   			return result;
   		}

   		/// <summary>
   		/// All-or-nothing choice: requested 5 with only 3 available yields 0, so stepEdge records
   		/// no flow.
   		/// </summary>
   		public int stepEdgeAll(int requested, NodeInstance srcNodeInstance, NodeInstance tgtNodeInstance) {
   			int result = 0;
   	
   			if(this.evalContext.hasResources(srcNodeInstance, requested) && this.evalContext.hasCapacity(tgtNodeInstance, requested)) {
   				result = requested;
   			}
   	
   			return result;
   		}

   		/// <summary>
   		/// Prints one line per node instance, each ending in a newline, so an empty state gives "".
   		/// </summary>
   		public override string ToString() {
   			string result = "";
   	
   			foreach(NodeInstance nodeInstance in this.state.Values) {
   				result = result + nodeInstance.ToString() + "\n";
   			}
   	
   			return result;
   		}

   		public void setMetaObject(IMetaObject metaObject) {
   				this.metaObject = metaObject;
   		}

   		public void accept(IVisitor visitor) {
   			visitor.visit(this);
   		}

   	}

}
