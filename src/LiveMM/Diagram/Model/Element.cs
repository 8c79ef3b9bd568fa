/*
 * Abstract base for diagram elements: it keeps a meta-object reference behind get/set accessors
 * and leaves visibility, visitor dispatch and location-aware text to subclasses.
 */
using Delta.Model.BaseType;

namespace Delta.LiveMM.Diagram.Model
{
	public abstract class Element : IPatchable, INode
	{
		[Reference] private IMetaObject metaObject;
		public abstract bool isVisible();
		public abstract void accept(IVisitor visitor);
		public abstract string ToString(bool showLocation);

		public IMetaObject getMetaObject() { return metaObject; }

		public void setMetaObject(IMetaObject metaObject) { this.metaObject = metaObject; }
	}
}
