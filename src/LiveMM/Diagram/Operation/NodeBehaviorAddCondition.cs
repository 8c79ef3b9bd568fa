/*
 * A Trigger operation holding b and ce under the diagram runtime Language type; getSubject reports
 * b, ce is read and replaced only through getCe and setCe, and accept dispatches the instance to a
 * visitor.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
namespace Delta.LiveMM.Diagram.Operation
{
	public class NodeBehaviorAddCondition : Trigger, IOperation
	{
		private IMetaObject b;
		private IMetaObject ce;
		public NodeBehaviorAddCondition(IMetaObject b, IMetaObject ce)
		{
			this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
			this.b = b;
			this.ce = ce;
		}
		
		public override IMetaObject getSubject()
		{
			return b;
		}
		
		public IMetaObject getB()
		{
			return b;
		}
		
		public IMetaObject getCe()
		{
			return ce;
		}
		
		public void  setB(IMetaObject b)
		{
			this.b = b;
		}
		
		public void  setCe(IMetaObject ce)
		{
			this.ce = ce;
		}
		
		public void  accept(IVisitor visitor)
		{
			visitor.visit(this);
		}
	}
}
