/*
 * A Trigger operation whose only content is e: the constructor stores it and sets languageType,
 * getSubject and getE return it, and setE can replace it later.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
namespace Delta.LiveMM.Diagram.Operation
{
	public class EdgeUpdateLocation : Trigger, IOperation
	{
		private IMetaObject e;
		public EdgeUpdateLocation(IMetaObject e)
		{
			this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
			this.e = e;
		}
		
		public override IMetaObject getSubject()
		{
			return e;
		}
		
		public IMetaObject getE()
		{
			return e;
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
