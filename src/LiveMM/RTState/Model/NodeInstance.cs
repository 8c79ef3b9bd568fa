/*
 * Abstract base for runtime node instances. It holds the meta object reference and declares the
 * defining node, the triggered flag and visitor dispatch for subclasses to supply.
 */
using Delta.Model.BaseType;
using Delta.LiveMM.Diagram.Model;

namespace Delta.LiveMM.RTState.Model {
    public abstract class NodeInstance : IPatchable, INode {

        [Reference]
        private IMetaObject metaObject;

        public IMetaObject getMetaObject() {
   			return this.metaObject;
   		}

         public void setMetaObject(IMetaObject metaObject) {
   				this.metaObject = metaObject;
   		}

        public abstract Node getDefNode();

        public abstract bool isTriggered();

        public abstract void accept(IVisitor visitor);
   	}

}
