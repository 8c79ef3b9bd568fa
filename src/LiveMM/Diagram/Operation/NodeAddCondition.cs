/*
 * A Trigger operation holding n and c for the diagram runtime Language; n is the subject, c is
 * read through getC, and both can be replaced after construction through setN and setC.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
namespace Delta.LiveMM.Diagram.Operation
{
	public class NodeAddCondition : Trigger, IOperation
	{
		private IMetaObject n;
		private IMetaObject c;
		public NodeAddCondition(IMetaObject n, IMetaObject c)
		{
			this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
			this.n = n;
			this.c = c;
		}
		
		public override IMetaObject getSubject()
		{
			return n;
		}
		
		public IMetaObject getN()
		{
			return n;
		}
		
		public IMetaObject getC()
		{
			return c;
		}
		
		public void  setN(IMetaObject n)
		{
			this.n = n;
		}
		
		public void  setC(IMetaObject c)
		{
			this.c = c;
		}
		
		public void  accept(IVisitor visitor)
		{
			visitor.visit(this);
		}
	}
}
