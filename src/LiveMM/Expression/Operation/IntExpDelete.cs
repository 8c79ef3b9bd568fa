/*
 * Event that removes an integer literal expression e. PostMigrator attaches it when a ValExpDelete
 * targets an IntExp, and Inverter rebuilds an IntExpCreate from e and val.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.Expression.Operation
{
    public class IntExpDelete: Effect, IOperation
    {
		[Past]
		private IMetaObject e;
		/// <summary>
		/// The value being removed, copied into the recreating IntExpCreate on inversion.
		/// </summary>
		private IntValue val;
		/// <summary>
		/// Not set by the constructor; it stays null until setOldVal is called, and Inverter does
		/// not read it.
		/// </summary>
		private IntValue oldVal;

        public IntExpDelete([Past] IMetaObject e, IntValue val)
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
        public IntValue getVal()
        {
	        return this.val;
        }
        public IntValue getOldVal()
        {
	        return this.oldVal;
        }

        public void setE(IMetaObject e)
        {
	        this.e = e;
        }
        public void setVal(IntValue val)
        {
	        this.val = val;
        }
        public void setOldVal(IntValue oldVal)
        {
	        this.oldVal = oldVal;
        }
        public void accept(IVisitor visitor)
        {
	        visitor.visit(this);
        }
    }
}
