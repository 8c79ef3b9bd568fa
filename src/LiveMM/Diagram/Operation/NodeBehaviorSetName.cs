/*
 * A Trigger operation carrying b and a StringValue name for the diagram runtime Language; b is the
 * subject and name is read through getName. Unlike NodeActualSetName, it has no old-name slot.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
namespace Delta.LiveMM.Diagram.Operation
{
	public class NodeBehaviorSetName : Trigger, IOperation
	{
		private IMetaObject b;
		private StringValue name;
		public NodeBehaviorSetName(IMetaObject b, StringValue name)
		{
			this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
			this.b = b;
			this.name = name;
		}
		
		public override IMetaObject getSubject()
		{
			return b;
		}
		
		public IMetaObject getB()
		{
			return b;
		}
		
		public StringValue getName()
		{
			return name;
		}
		
		public void  setB(IMetaObject b)
		{
			this.b = b;
		}
		
		public void  setName(StringValue name)
		{
			this.name = name;
		}
		
		public void  accept(IVisitor visitor)
		{
			visitor.visit(this);
		}
	}
}
