/*
 * Holds n and f as an Effect operation; the constructor sets both along with languageType,
 * getSubject returns n rather than f, and accept hands the object to a visitor.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
namespace Delta.LiveMM.Diagram.Operation
{
	public class NodeActualRemoveInput : Effect, IOperation
	{
		private IMetaObject n;
		private IMetaObject f;
		/// <summary>
		/// Neither argument is checked, so passing a null n makes getSubject return null.
		/// </summary>
		public NodeActualRemoveInput(IMetaObject n, IMetaObject f)
		{
			this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
			this.n = n;
			this.f = f;
		}
		
		public override IMetaObject getSubject()
		{
			return n;
		}
		
		public IMetaObject getN()
		{
			return n;
		}
		
		public IMetaObject getF()
		{
			return f;
		}
		
		public void  setN(IMetaObject n)
		{
			this.n = n;
		}
		
		public void  setF(IMetaObject f)
		{
			this.f = f;
		}
		
		public void  accept(IVisitor visitor)
		{
			visitor.visit(this);
		}
	}
}
