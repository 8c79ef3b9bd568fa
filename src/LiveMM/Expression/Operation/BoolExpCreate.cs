/*
 * Event that creates a boolean literal expression e holding val. Inverter maps it to a
 * BoolExpDelete with the same e and val, and neither migrator adds effects for it.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.Expression.Operation
{
    public class BoolExpCreate: Effect, IOperation
    {
		[Future]
		private IMetaObject e;
		/// <summary>
		/// Value wrapped as a BoolValue; PostMigrator fills the delete counterpart with
		/// Patcher.encode of the model's val.
		/// </summary>
		private BoolValue val;

        public BoolExpCreate([Future] IMetaObject e, BoolValue val)
        { 
			this.languageType = typeof(Runtime.Language); 
			this.e = e;
			this.val = val;
        }
		
        public override IMetaObject getSubject()
        {
	        return this.e;
        }
        public IMetaObject getE()
        {
	        return this.e;
        }
        public BoolValue getVal()
        {
	        return this.val;
        }

        public void setE(IMetaObject e)
        {
	        this.e = e;
        }
        public void setVal(BoolValue val)
        {
	        this.val = val;
        }
        public void accept(IVisitor visitor)
        {
	        visitor.visit(this);
        }
    }
}
