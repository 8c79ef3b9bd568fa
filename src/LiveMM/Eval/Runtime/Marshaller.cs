/*
 * Gives each Eval model node a fresh meta-object. For each node class, the visit asks the patcher
 * for a meta-object of that class, stores it on the node, and binds the node to it, so the two
 * refer to each other.
 */
using Delta.Runtime;
using Delta.LiveMM.Eval.Model;


namespace Delta.LiveMM.Eval.Runtime {
    public class Marshaller : IVisitor {
        private Patcher patcher;
        
        public Marshaller(Patcher patcher) {
            this.patcher = patcher;
        }

        /// <summary>
        /// Returns true in every case; a failure shows up only as an exception from the visit.
        /// </summary>
        public bool marshal(INode node) {
            node.accept(this);
            return true;
        }

        public void visit(BoolVal node) {
			var metaObject = patcher.createMetaObject<Delta.LiveMM.Eval.Model.BoolVal>();
			node.setMetaObject(metaObject);
			metaObject.bind(node);
        }

        public void visit(IntVal node) {
			var metaObject = patcher.createMetaObject<Delta.LiveMM.Eval.Model.IntVal>();
			node.setMetaObject(metaObject);
			metaObject.bind(node);
        }

        public void visit(NullVal node) {
			var metaObject = patcher.createMetaObject<Delta.LiveMM.Eval.Model.NullVal>();
			node.setMetaObject(metaObject);
			metaObject.bind(node);
        }


    }
}
