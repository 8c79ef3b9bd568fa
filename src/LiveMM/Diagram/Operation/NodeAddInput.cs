/*
 * Stores n and e in a Trigger operation tagged with the diagram runtime Language; getSubject
 * returns n, getE returns e, and accept hands the object to an IVisitor.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
namespace Delta.LiveMM.Diagram.Operation
{
	public class NodeAddInput : Trigger, IOperation
	{
		private IMetaObject n;
		private IMetaObject e;
		public NodeAddInput(IMetaObject n, IMetaObject e)
		{
			this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
			this.n = n;
			this.e = e;
		}
		
		public override IMetaObject getSubject()
		{
			return n;
		}
		
		public IMetaObject getN()
		{
			return n;
		}
		
		public IMetaObject getE()
		{
			return e;
		}
		
		public void  setN(IMetaObject n)
		{
			this.n = n;
		}
		
		public void  setE(IMetaObject e)
		{
			this.e = e;
		}
		
		public void  accept(IVisitor visitor)
		{
			visitor.visit(this);
		}
	}
}
