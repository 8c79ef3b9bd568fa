/*
 * Represents a request to set the BoolValue visible on e, as an Effect operation: the constructor
 * tags it with the diagram runtime Language type, getSubject reports e, and accept hands the
 * instance to a visitor.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
namespace Delta.LiveMM.Diagram.Operation
{
	public class EdgeSetVisible : Effect, IOperation
	{
		private IMetaObject e;
		private BoolValue visible;
		/// <summary>
		/// The constructor does not assign this field, so it stays null until setOldVisible is
		/// called.
		/// </summary>
		private BoolValue oldVisible;
		public EdgeSetVisible(IMetaObject e, BoolValue visible)
		{
			this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
			this.e = e;
			this.visible = visible;
		}
		
		public override IMetaObject getSubject()
		{
			return e;
		}
		
		public IMetaObject getE()
		{
			return e;
		}
		
		public BoolValue getVisible()
		{
			return visible;
		}
		
		public BoolValue getOldVisible()
		{
			return oldVisible;
		}
		
		public void  setE(IMetaObject e)
		{
			this.e = e;
		}
		
		public void  setVisible(BoolValue visible)
		{
			this.visible = visible;
		}
		
		public void  setOldVisible(BoolValue oldVisible)
		{
			this.oldVisible = oldVisible;
		}
		
		public void  accept(IVisitor visitor)
		{
			// Overload resolution uses the compile-time type of this, so the visit overload for
			// EdgeSetVisible is the one that gets bound.
			visitor.visit(this);
		}
	}
}
