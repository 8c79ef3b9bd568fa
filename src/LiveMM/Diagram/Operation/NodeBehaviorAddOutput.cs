/*
 * A Trigger operation with b as its subject and e as a second IMetaObject, both set in the
 * constructor along with languageType; accept hands the instance to an IVisitor.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
namespace Delta.LiveMM.Diagram.Operation
{
	public class NodeBehaviorAddOutput : Trigger, IOperation
	{
		private IMetaObject b;
		private IMetaObject e;
		public NodeBehaviorAddOutput(IMetaObject b, IMetaObject e)
		{
			this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
			this.b = b;
			this.e = e;
		}
		
		public override IMetaObject getSubject()
		{
			return b;
		}
		
		public IMetaObject getB()
		{
			return b;
		}
		
		public IMetaObject getE()
		{
			return e;
		}
		
		public void  setB(IMetaObject b)
		{
			this.b = b;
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
