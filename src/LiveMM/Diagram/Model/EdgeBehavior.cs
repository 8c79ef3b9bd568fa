using Delta.Model.BaseType;

namespace Delta.LiveMM.Diagram.Model
{
    /// <summary>
	/// Defines a class for edge behaviors.
	/// </summary>
    public abstract class EdgeBehavior : IPatchable, INode
    {	
		/// <summary>
		/// Each EdgeBehavior instance refers to a delta edge behavior. This edge behavior is created at type checking and propagated by this reference
		/// </summary>
		[Reference]
		private IMetaObject metaObject; 	

       	/// <summary>
		/// Accepts a visitor, calling the appropriately type-resolved visit method.
		/// </summary>
		/// <param name="visitor"></param>
    	public abstract void accept(IVisitor visitor);

		/// <summary>
		/// Delivers the delta meta behavior of a edge behavior.
		/// </summary>
		/// <returns>The delta meta behavior</returns>
    	public IMetaObject getMetaObject() {
    		// This is null until setMetaObject has been called during type checking.
    		return this.metaObject;
    	}

		/// <summary>
		/// Sets the delta meta behavior of a edge behavior. This method is called in type checking as stated above.
		/// </summary>
		/// <param name="metaObject">The new delta meta behavior</param>
    	public void setMetaObject(IMetaObject metaObject) {
    		// The Reference attribute on the field marks this link as a pointer to an object owned
    		// elsewhere, not a contained child.
    		this.metaObject = metaObject;
    	}		
    }
}
