using Delta.Model.BaseType;

namespace Delta.LiveMM.Diagram.Model
{
    /// <summary>
	/// Defines a class Behavior. Each node in a diagram must have a behavior. A behavior defines what data a node contains and in which way this data is transformed
	/// </summary>
    public abstract class Behavior : IPatchable, INode
    {
		/// <summary>
		/// Each Behavior instance refers to a delta meta behavior. This delta behavior is created at type checking and propagated by this reference
		/// </summary>
		[Reference]
		private IMetaObject metaObject; 
		
		/// <summary>
		/// Generates a string representation of the behavior concatenated to a given string.
		/// </summary>
		/// <param name="name">The string to concatenate</param>
		/// <returns>The new string</returns>
		public abstract string ToString(string name); 
		
		/// <summary>
		/// Accepts a visitor, calling the appropriately type-resolved visit method.
		/// </summary>
		/// <param name="visitor"></param>
    	public abstract void accept(IVisitor visitor);
    	
    	
		/// <summary>
		/// Delivers the delta meta behavior of a behavior.
		/// </summary>
		/// <returns>The delta meta behavior</returns>
    	public IMetaObject getMetaObject() {
    		// This is null until setMetaObject has been called, so callers that run before type
    		// checking must allow for null.
    		return this.metaObject;
    	}

		/// <summary>
		/// Sets the delta meta behavior of a behavior. This method is called in type checking as stated above.
		/// </summary>
		/// <param name="metaObject">The new delta meta behavior</param>
    	public void setMetaObject(IMetaObject metaObject) {
    		// The Reference attribute on the field marks this link as a pointer to an object owned
    		// elsewhere, not a contained child.
    		this.metaObject = metaObject;
    	}		

    }
}
