/*
 * Generic delete of any expression e, declared as a Trigger rather than an Effect. PreMigrator
 * adds it as a pre-effect for child expressions, and PostMigrator then adds the delete event that
 * matches the concrete model type of e.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.Expression.Operation
{
    public class ExpDelete: Trigger, IOperation
    {
		[Past]
		private IMetaObject e;

        public ExpDelete([Past] IMetaObject e)
        { 
			this.languageType = typeof(Runtime.Language); 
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
