/*
 * Event recording that the expression meta object e comes into being. Inverter pairs it with an
 * AllExpDelete on the same e, and accept dispatches to the visitor's AllExpCreate overload.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.Expression.Operation
{
    public class AllExpCreate: Effect, IOperation
    {
		/// <summary>
		/// Marked Future, while the delete counterpart marks its e as Past.
		/// </summary>
		[Future]
		private IMetaObject e;

        public AllExpCreate([Future] IMetaObject e)
        { 
			this.languageType = typeof(Delta.LiveMM.Expression.Runtime.Language); 
			this.e = e;
        }
		
        public override IMetaObject getSubject()
        {
	        return this.e;
        }
        public IMetaObject getE()
        {
	        return this.e;
        }

        public void setE(IMetaObject e)
        {
	        this.e = e;
        }
        public void accept(IVisitor visitor)
        {
	        visitor.visit(this);
        }
    }
}
