/*
 * Event that creates a binary expression e from a left operand, an operator and a right operand.
 * Inverter maps it to a BinExpDelete carrying the same four values, so the pair can be undone in
 * either direction. Neither migrator attaches effects to this event.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.Expression.Operation
{
    public class BinExpCreate: Effect, IOperation
    {
		[Future]
		private IMetaObject e;
		private IMetaObject lhs;
		/// <summary>
		/// Operator held as an EnumValue; PostMigrator builds the delete-side value with
		/// Patcher.encode from the model's opr field.
		/// </summary>
		private EnumValue opr;
		private IMetaObject rhs;

        public BinExpCreate([Future] IMetaObject e, IMetaObject lhs, EnumValue opr, IMetaObject rhs)
        { 
			this.languageType = typeof(Delta.LiveMM.Expression.Runtime.Language); 
			this.e = e;
			this.lhs = lhs;
			this.opr = opr;
			this.rhs = rhs;
        }
		
        public override IMetaObject getSubject()
        {
	        return this.e;
        }
        public IMetaObject getE()
        {
	        return this.e;
        }
        public IMetaObject getLhs()
        {
	        return this.lhs;
        }
        public EnumValue getOpr()
        {
	        return this.opr;
        }
        public IMetaObject getRhs()
        {
	        return this.rhs;
        }

        public void setE(IMetaObject e)
        {
	        this.e = e;
        }
        public void setLhs(IMetaObject lhs)
        {
	        this.lhs = lhs;
        }
        public void setOpr(EnumValue opr)
        {
	        this.opr = opr;
        }
        public void setRhs(IMetaObject rhs)
        {
	        this.rhs = rhs;
        }
        public void accept(IVisitor visitor)
        {
	        visitor.visit(this);
        }
    }
}
