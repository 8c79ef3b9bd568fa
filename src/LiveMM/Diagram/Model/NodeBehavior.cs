/*
 * Abstract base for a node's behavior: it keeps a meta-object reference and requires subclasses to
 * render text from the owning node's name and to accept visitors.
 */
using Delta.Model.BaseType;

namespace Delta.LiveMM.Diagram.Model
{
	public abstract class NodeBehavior : IPatchable, INode
	{
		[Reference] private IMetaObject metaObject;
		public abstract string ToString(string name);
		public abstract void accept(IVisitor visitor);

		public IMetaObject getMetaObject() { return metaObject; }

		public void setMetaObject(IMetaObject metaObject) { this.metaObject = metaObject; }
	}
}
