using Delta.Model.BaseType;

namespace Delta.LiveMM.Eval.Model
{
    /// <summary>
    /// Values in the value store may be intelligent,
    /// For instance, you setVal of a property a node may change a value store.
    /// val is the root of these values
    /// </summary>
    public abstract class Val: IPatchable, Delta.LiveMM.Eval.Model.INode {
        [Reference] private IMetaObject metaObject;

        public abstract void accept(IVisitor visitor);

        public IMetaObject getMetaObject() {
            return metaObject;
        }

        public void setMetaObject(IMetaObject metaObject) {
            this.metaObject= metaObject;
        }
    }
    
}
