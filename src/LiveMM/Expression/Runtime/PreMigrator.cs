/*
 * Attaches ExpDelete pre-effects to deletes of compound expressions. BinExpDelete gets one for
 * each operand, OverrideExpDelete and UnExpDelete get one for their inner exp, and the other
 * thirteen visits add nothing. PostMigrator then refines each ExpDelete into the matching
 * type-specific delete.
 */
using Delta.Model.BaseType;
using Delta.Runtime;
using Delta.LiveMM.Expression.Operation;
using Model = Delta.LiveMM.Expression.Model;

namespace Delta.LiveMM.Expression.Runtime
{
    public class PreMigrator : Delta.Runtime.IPreMigrator, Operation.IVisitor
    {
        private readonly Patcher patcher;

        public PreMigrator(Patcher patcher)
        {
            this.patcher = patcher;
        }

        public void preMigrate(Delta.Model.DesignSpace.Event evt)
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
        
        public void visit(BinExpDelete op) {
            // The casts require the subject to be a live Model.BinExp, the operands to be
            // Model.Exp objects and the operator value to be a Model.Operator; otherwise an
            // InvalidCastException is thrown before any effect is added.
            Model.BinExp binExp = (Model.BinExp) op.getE().getObject();
            var lhs =(Model.Exp) op.getLhs().getObject();
            var opr =(Model.Operator) op.getOpr().getValue();
            var rhs =(Model.Exp) op.getRhs().getObject();
            // Children are read from the live node rather than from the event's lhs and rhs, and
            // lhs gets its pre-effect before rhs.
            op.addPreEffect(new ExpDelete(binExp.lhs.getMetaObject()));
            op.addPreEffect(new ExpDelete(binExp.rhs.getMetaObject()));
        }
        
        public void visit(BoolExpCreate op)
        {
        }
        
        public void visit(BoolExpDelete op)
        {
        }
        
        public void visit(ExpDelete op)
        {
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
        
        public void visit(OverrideExpDelete op) {
            Model.OverrideExp overrideExp = (Model.OverrideExp) op.getE().getObject();
            var exp =(Model.Exp) op.getExp().getObject();
            // One ExpDelete for the single wrapped expression, taken from the model node.
            op.addPreEffect(new ExpDelete(overrideExp.exp.getMetaObject()));
        }
        
        public void visit(UnExpCreate op)
        {
        }
        
        public void visit(UnExpDelete op) {
            Model.UnExp unExp = (Model.UnExp) op.getE().getObject();
            var opr =(Model.Operator) op.getOpr().getValue();
            var exp =(Model.Exp) op.getExp().getObject();
            // Same pattern for a unary expression: its operand gets an ExpDelete pre-effect.
            op.addPreEffect(new ExpDelete(unExp.exp.getMetaObject()));
        }
        
        public void visit(ValExpDelete op)
        {
        }
    }
}
