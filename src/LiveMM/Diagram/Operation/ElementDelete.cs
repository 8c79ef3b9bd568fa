/*
 * A Trigger operation holding one IMetaObject, element, with the Past attribute on both the field
 * and the constructor parameter; getSubject returns element and accept dispatches the instance to
 * a visitor.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
namespace Delta.LiveMM.Diagram.Operation
{
	public class ElementDelete : Trigger, IOperation
	{
		[Past]
		private IMetaObject element;
		public ElementDelete([Past] IMetaObject element)
		{
			this.languageType = typeof(Delta.LiveMM.Diagram.Runtime.Language);
			this.element = element;
		}
		
		
		public override IMetaObject getSubject()
		{
			return element;
		}
		
		public IMetaObject getElement()
		{
			return element;
		}
		
		public void  setElement(IMetaObject element)
		{
			this.element = element;
		}
		
		public void  accept(IVisitor visitor)
		{
			visitor.visit(this);
		}
	}
}
