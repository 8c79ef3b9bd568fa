/*
 * Event that creates an integer literal expression e with value val. Inverter maps it to an
 * IntExpDelete with the same e and val, and neither migrator attaches effects to it.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.Expression.Operation
{
    public class IntExpCreate: Effect, IOperation
    {
		[Future]
		private IMetaObject e;
		/// <summary>
		/// Stored as an IntValue; the delete side obtains it with Patcher.encode of the model's
		/// val.
		/// </summary>
		private IntValue val;

        public IntExpCreate([Future] IMetaObject e, IntValue val)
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

        public void setE(IMetaObject e)
        {
	        this.e = e;
        }
        public void setVal(IntValue val)
        {
	        this.val = val;
        }
        public void accept(IVisitor visitor)
        {
	        visitor.visit(this);
        }
    }
}
