/*
 * An Effect operation that pairs two IMetaObject references, n and t, under the diagram runtime
 * Language type; only n is reported by getSubject, and t can be read only through getT.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
namespace Delta.LiveMM.Diagram.Operation
{
	public class NodeActualAddCondition : Effect, IOperation
	{
		private IMetaObject n;
		private IMetaObject t;
		public NodeActualAddCondition(IMetaObject n, IMetaObject t)
		{
			this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
			this.n = n;
			this.t = t;
		}
		
		public override IMetaObject getSubject()
		{
			return n;
		}
		
		public IMetaObject getN()
		{
			return n;
		}
		
		public IMetaObject getT()
		{
			return t;
		}
		
		public void  setN(IMetaObject n)
		{
			this.n = n;
		}
		
		public void  setT(IMetaObject t)
		{
			this.t = t;
		}
		
		public void  accept(IVisitor visitor)
		{
			visitor.visit(this);
		}
	}
}
