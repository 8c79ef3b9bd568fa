/*
 * An Effect operation that carries n, a new StringValue name and a separate oldName slot;
 * getSubject returns n and accept passes the instance to a visitor.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
namespace Delta.LiveMM.Diagram.Operation
{
	public class NodeActualSetName : Effect, IOperation
	{
		private IMetaObject n;
		private StringValue name;
		/// <summary>
		/// The constructor does not assign this field, so it is null until setOldName is called;
		/// after that, getOldName returns whatever was last set.
		/// </summary>
		private StringValue oldName;
		public NodeActualSetName(IMetaObject n, StringValue name)
		{
			this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
			this.n = n;
			this.name = name;
		}
		
		public override IMetaObject getSubject()
		{
			return n;
		}
		
		public IMetaObject getN()
		{
			return n;
		}
		
		public StringValue getName()
		{
			return name;
		}
		
		public StringValue getOldName()
		{
			return oldName;
		}
		
		public void  setN(IMetaObject n)
		{
			this.n = n;
		}
		
		public void  setName(StringValue name)
		{
			this.name = name;
		}
		
		public void  setOldName(StringValue oldName)
		{
			this.oldName = oldName;
		}
		
		public void  accept(IVisitor visitor)
		{
			visitor.visit(this);
		}
	}
}
