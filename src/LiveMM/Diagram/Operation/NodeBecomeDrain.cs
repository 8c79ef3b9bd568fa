/*
 * Wraps one IMetaObject, n, as a Trigger operation for the diagram runtime Language; n is both the
 * subject and the only data, and setN can replace it.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
namespace Delta.LiveMM.Diagram.Operation
{
	public class NodeBecomeDrain : Trigger, IOperation
	{
		private IMetaObject n;
		public NodeBecomeDrain(IMetaObject n)
		{
			this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
			this.n = n;
		}
		
		public override IMetaObject getSubject()
		{
			return n;
		}
		
		public IMetaObject getN()
		{
			return n;
		}
		
		public void  setN(IMetaObject n)
		{
			this.n = n;
		}
		
		public void  accept(IVisitor visitor)
		{
			visitor.visit(this);
		}
	}
}
