using Delta.LiveMM.Diagram.Model;

namespace Delta.LiveMM.RTState.Model {

    /// <summary>
    /// An amount of resources that one activation moves along an edge, from the source node
    /// instance to the target node instance.
    /// </summary>
    public class Flow {
        private readonly NodeInstance src;
        private readonly Edge edge;
        private readonly NodeInstance tgt;
        private readonly int flow;

        public Flow(NodeInstance src, Edge edge, NodeInstance tgt, int flow) {
            this.src = src;
            this.edge = edge;
            this.tgt = tgt;
            this.flow = flow;
        }

        public NodeInstance getSrcNodeInstance() { return src; }
        public Edge getEdge() { return edge; }
        public NodeInstance getTgtNodeInstance() { return tgt; }
        public int getFlow() { return flow; }
    }
}
