/*
 * Event that removes a boolean literal expression e. PostMigrator attaches it when a ValExpDelete
 * targets a BoolExp, and Inverter rebuilds a BoolExpCreate from e and val.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.Expression.Operation
{
    public class BoolExpDelete: Effect, IOperation
    {
		[Past]
		private IMetaObject e;
		private BoolValue val;
		/// <summary>
		/// Left null by the constructor and set only through setOldVal; Inverter ignores it.
		/// </summary>
		private BoolValue oldVal;

        /// <summary>
        /// val is the value being removed, so the inverse can recreate the literal unchanged.
        /// </summary>
        public BoolExpDelete([Past] IMetaObject e, BoolValue val)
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
        public BoolValue getOldVal()
        {
	        return this.oldVal;
        }

        public void setE(IMetaObject e)
        {
	        this.e = e;
        }
        public void setVal(BoolValue val)
        {
	        this.val = val;
        }
        public void setOldVal(BoolValue oldVal)
        {
	        this.oldVal = oldVal;
        }
        public void accept(IVisitor visitor)
        {
	        visitor.visit(this);
        }
    }
}
