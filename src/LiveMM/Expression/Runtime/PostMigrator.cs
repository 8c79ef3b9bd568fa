/*
 * Adds follow-up delete events as post-effects, turning generic deletes into type-specific ones.
 * An ExpDelete gains a BinExpDelete, UnExpDelete or ValExpDelete according to the model object
 * behind its subject. A ValExpDelete in turn gains a VarExpDelete, IntExpDelete or BoolExpDelete,
 * and the other fourteen visit overloads add nothing. Together with PreMigrator this forms a
 * chain: a BinExpDelete's operands get ExpDeletes, and each of those is refined here.
 */
using Delta.Model.BaseType;
using Delta.Runtime;
using Delta.LiveMM.Expression.Operation;
using Model = Delta.LiveMM.Expression.Model;

namespace Delta.LiveMM.Expression.Runtime
{
    public class PostMigrator : Delta.Runtime.IPostMigrator, Operation.IVisitor
	{
		private readonly Patcher patcher;

        public PostMigrator(Patcher patcher)
		{
            this.patcher = patcher;
        }

        public void postMigrate(Delta.Model.DesignSpace.Event evt)
        {
            if (evt is IOperation op) { op.accept(this); }
        }
        
        public void visit(AllExpCreate op) {
            
        }
        
        public void visit(AllExpDelete op)
        {
        }
        
        public void visit(BinExpCreate op) {
            
        }
        
        public void visit(BinExpDelete op)
        {
        }
        
        public void visit(BoolExpCreate op)
        {
        }
        
        public void visit(BoolExpDelete op)
        {
        }
        
        public void visit(ExpDelete op)
        {
            // The subject's getObject must return a Model.Exp, or the cast throws an
            // InvalidCastException.
            Model.Exp e = (Model.Exp) op.getE().getObject();
            if (e is Model.BinExp binExp) {
                // The operator is turned back into an EnumValue with Patcher.encode, and the
                // operand meta objects are read from the live node, so Inverter can later rebuild
                // a BinExpCreate from them.
                op.addPostEffect(new BinExpDelete(binExp.getMetaObject(), binExp.lhs.getMetaObject(), Patcher.encode(binExp.opr), binExp.rhs.getMetaObject()));
            }
            if (e is Model.UnExp unExp) {
                op.addPostEffect(new UnExpDelete(unExp.getMetaObject(), Patcher.encode(unExp.opr), unExp.exp.getMetaObject()));
            }
            // If e matches none of the three types, no post-effect is added.
            if (e is Model.ValExp valExp) {
                op.addPostEffect(new ValExpDelete(valExp.getMetaObject()));
            }
        }
        
        public void visit(VarExpCreate op)
        {
        }

        public void visit(VarExpDelete op)
        {
        }
        
        public void visit(IntExpCreate op)
        {
        }
        
        public void visit(IntExpDelete op)
        {
        }
        
        public void visit(OverrideExpCreate op)
        {
        }
        
        public void visit(OverrideExpDelete op)
        {
        }
        
        public void visit(UnExpCreate op)
        {
        }
        
        public void visit(UnExpDelete op)
        {
        }
        
        public void visit(ValExpDelete op) {
            Model.ValExp valExp = (Model.ValExp) op.getVe().getObject();
            // A ValExp that is none of these three types gets no follow-up effect.
            if (valExp is Model.VarExp varExp){
                op.addPostEffect(new VarExpDelete(varExp.getMetaObject(), Patcher.encode(varExp.name)));
            }
            if (valExp is Model.IntExp intExp){
                op.addPostEffect(new IntExpDelete(intExp.getMetaObject(), Patcher.encode(intExp.val)));
            }
            if (valExp is Model.BoolExp boolExp){
                op.addPostEffect(new BoolExpDelete(boolExp.getMetaObject(), Patcher.encode(boolExp.val)));
            }   
        }
    }
}
