/*
 * Event recording the removal of the expression meta object e, the mirror of AllExpCreate.
 * Inverter turns it back into an AllExpCreate on the same e, and neither migrator attaches extra
 * effects to it.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.Expression.Operation
{
    public class AllExpDelete: Effect, IOperation
    {
		[Past]
		private IMetaObject e;

        public AllExpDelete([Past] IMetaObject e)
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
