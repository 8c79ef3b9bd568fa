using Delta.Game.Play.Model;
using Delta.Game.Play.Operation;
using Delta.Game.UI.Model;
using Delta.LiveMM.Diagram.Model;
using Delta.LiveMM.RTState.Model;
using Delta.LiveMM.RTState.Operation;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.Runtime;

namespace Delta.Game.Play.Runtime
{
    /// <summary>
    /// Gives every play-model node a fresh meta object from the patcher and binds the two both
    /// ways, so later operations can reach the node through its meta object.
    /// </summary>
    public class Marshaller : Model.IVisitor
    {

        private Patcher patcher;

        public Marshaller(Patcher patcher)
        {
            this.patcher = patcher;
        }

        /// <param name="node">The root node of the model to marshal into the runtime.</param>
        /// <returns>true if data of the model was correctly set to the runtime, this model will have meta objects bounded.</returns>
        public bool marshal(Delta.Game.Play.Model.INode node)
        {
            // Double dispatch picks the visit overload for the node's concrete type; the result is
            // always true because nothing here reports failure.
            node.accept(this);
            return true;
        }

        public void visit(ButtonInstance node)
        {
            // The node must hold its meta object before bind runs, so each visit sets it first and
            // binds second.
            IMetaObject m = patcher.createMetaObject<ButtonInstance>();
            node.setMetaObject(m);
            m.bind(node);
        }

        public void visit(LabelInstance node)
        {
            IMetaObject m = patcher.createMetaObject<LabelInstance>();
            node.setMetaObject(m);
            m.bind(node);
        }

        public void visit(SpriteInstance node)
        {
            IMetaObject m = patcher.createMetaObject<SpriteInstance>();
            node.setMetaObject(m);
            m.bind(node);
        }

        public void visit(VieGame node)
        {
            IMetaObject m = patcher.createMetaObject<VieGame>();
            node.setMetaObject(m);
            m.bind(node);
        }
    }
}
