using System.Collections.Generic;
using Delta.LiveMM.Diagram.Model;

namespace Delta.LiveMM.RTState.Model {

    /// <summary>
    /// The pool values of one engine step. An activation reads a pool's value as old and writes it
    /// as new; commit keeps the new values of a successful activation for the rest of the step,
    /// rollback drops those of a failed one. A source always has resources, a drain always has
    /// room, and a pool has room up to its max, where a max of 0 means as much as its amount can
    /// still take.
    /// </summary>
    public class EvalContext {
        private readonly MMEngine engine;
        private readonly Dictionary<PoolNodeInstance, int> committed = new Dictionary<PoolNodeInstance, int>();
        private readonly Dictionary<PoolNodeInstance, int> pending = new Dictionary<PoolNodeInstance, int>();

        public EvalContext(MMEngine engine) {
            this.engine = engine;
        }

        public int getOldValue(PoolNodeInstance pni) {
            if (pending.TryGetValue(pni, out int value) || committed.TryGetValue(pni, out value))
                return value;
            return pni.amount;
        }

        public void storeNewValue(PoolNodeInstance pni, int value) {
            pending[pni] = value;
        }

        public Program getProgram() {
            return engine.program;
        }

        /// <summary>
        /// The value of the pool of this node, or null when the node is no pool of this engine.
        /// </summary>
        public int? getValue(Node node) {
            if (node != null && engine.state.TryGetValue(node, out NodeInstance ni) && ni is PoolNodeInstance pni)
                return getOldValue(pni);
            return null;
        }

        public int getAvailable(NodeInstance ni) {
            if (ni is SourceNodeInstance)
                return int.MaxValue;
            if (ni is PoolNodeInstance pni)
                return getOldValue(pni);
            return 0;
        }

        public int getCapacity(NodeInstance ni) {
            if (ni is DrainNodeInstance)
                return int.MaxValue;
            if (ni is PoolNodeInstance pni) {
                int max = ((PoolBehavior) pni.node.behavior).max;
                return max == 0 ? int.MaxValue - getOldValue(pni) : System.Math.Max(0, max - getOldValue(pni));
            }
            return 0;
        }

        public bool hasResources(NodeInstance ni, int amount) {
            return getAvailable(ni) >= amount;
        }

        public bool hasCapacity(NodeInstance ni, int amount) {
            return getCapacity(ni) >= amount;
        }

        public void commit() {
            foreach (KeyValuePair<PoolNodeInstance, int> entry in pending)
                committed[entry.Key] = entry.Value;
            pending.Clear();
        }

        public void rollback() {
            pending.Clear();
        }
    }
}
