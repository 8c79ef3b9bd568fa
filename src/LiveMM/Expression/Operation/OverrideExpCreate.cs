/*
 * Event that creates an override expression e wrapping one inner expression exp. Inverter maps it
 * to an OverrideExpDelete with the same pair, and PreMigrator handles that delete by adding an
 * ExpDelete for the live inner expression.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.Expression.Operation
{
    public class OverrideExpCreate: Effect, IOperation
    {
		[Future]
		private IMetaObject e;
		/// <summary>
		/// The inner expression; Marshaller also descends into it after binding the override node.
		/// </summary>
		private IMetaObject exp;

        public OverrideExpCreate([Future] IMetaObject e, IMetaObject exp)
        { 
			this.languageType = typeof(Delta.LiveMM.Expression.Runtime.Language); 
			this.e = e;
			this.exp = exp;
        }
		
        public override IMetaObject getSubject()
        {
	        return this.e;
        }
        public IMetaObject getE()
        {
	        return this.e;
        }
        public IMetaObject getExp()
        {
	        return this.exp;
        }

        public void setE(IMetaObject e)
        {
	        this.e = e;
        }
        public void setExp(IMetaObject exp)
        {
	        this.exp = exp;
        }
        public void accept(IVisitor visitor)
        {
	        visitor.visit(this);
        }
    }
}
