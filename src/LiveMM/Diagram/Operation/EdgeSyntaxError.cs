/*
 * Wraps one IMetaObject, e, as a Signal operation tagged with the diagram runtime Language type;
 * getSubject and getE both return it, and accept passes the instance to a visitor.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
namespace Delta.LiveMM.Diagram.Operation
{
	public class EdgeSyntaxError : Signal, IOperation
	{
		private IMetaObject e;
		public EdgeSyntaxError(IMetaObject e)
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
