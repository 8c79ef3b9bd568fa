/*
 * A Trigger operation carrying one IMetaObject, b, with the Past attribute on both the field and
 * the constructor parameter; b is the subject and accept dispatches the instance to a visitor.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
namespace Delta.LiveMM.Diagram.Operation
{
	public class NodeBehaviorDelete : Trigger, IOperation
	{
		[Past]
		private IMetaObject b;
		public NodeBehaviorDelete([Past] IMetaObject b)
		{
			this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
			this.b = b;
		}
		
		public override IMetaObject getSubject()
		{
			return b;
		}
		
		public IMetaObject getB()
		{
			return b;
		}
		
		public void  setB(IMetaObject b)
		{
			this.b = b;
		}
		
		public void  accept(IVisitor visitor)
		{
			visitor.visit(this);
		}
	}
}
