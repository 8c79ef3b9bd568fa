/*
 * Event that removes a binary expression e together with its operands and operator. PreMigrator
 * reacts to it by attaching ExpDelete pre-effects for the live lhs and rhs children, and
 * PostMigrator creates it when an ExpDelete hits a BinExp. Inverter turns it into a BinExpCreate
 * built from lhs, opr and rhs only.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.Expression.Operation
{
    public class BinExpDelete: Effect, IOperation
    {
		[Past]
		private IMetaObject e;
		private IMetaObject lhs;
		/// <summary>
		/// The constructor does not set the old* fields, so they stay null until their setters run;
		/// Inverter does not copy them.
		/// </summary>
		private IMetaObject oldLhs;
		private EnumValue opr;
		private EnumValue oldOpr;
		private IMetaObject rhs;
		private IMetaObject oldRhs;

        /// <summary>
        /// Takes the same four values as BinExpCreate, so an inverse can be built from the getters
        /// alone.
        /// </summary>
        public BinExpDelete([Past] IMetaObject e, IMetaObject lhs, EnumValue opr, IMetaObject rhs)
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
        public IMetaObject getOldLhs()
        {
	        return this.oldLhs;
        }
        public EnumValue getOpr()
        {
	        return this.opr;
        }
        public EnumValue getOldOpr()
        {
	        return this.oldOpr;
        }
        public IMetaObject getRhs()
        {
	        return this.rhs;
        }
        public IMetaObject getOldRhs()
        {
	        return this.oldRhs;
        }

        public void setE(IMetaObject e)
        {
	        this.e = e;
        }
        public void setLhs(IMetaObject lhs)
        {
	        this.lhs = lhs;
        }
        public void setOldLhs(IMetaObject oldLhs)
        {
	        this.oldLhs = oldLhs;
        }
        public void setOpr(EnumValue opr)
        {
	        this.opr = opr;
        }
        public void setOldOpr(EnumValue oldOpr)
        {
	        this.oldOpr = oldOpr;
        }
        public void setRhs(IMetaObject rhs)
        {
	        this.rhs = rhs;
        }
        public void setOldRhs(IMetaObject oldRhs)
        {
	        this.oldRhs = oldRhs;
        }
        public void accept(IVisitor visitor)
        {
	        visitor.visit(this);
        }
    }
}
