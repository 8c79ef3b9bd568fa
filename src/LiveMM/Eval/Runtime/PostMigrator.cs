/*
 * After migration, replaces a generic ValDelete with the delete operation for the concrete kind of
 * value, attached to it as a post effect. Every other operation needs no post-migration work, so
 * its visit is empty.
 */
using Delta.Runtime;
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.Model.QualifiedName;
using Delta.LiveMM.Eval.Model;
using Delta.LiveMM.Eval.Operation;


namespace Delta.LiveMM.Eval.Runtime {
    public class PostMigrator : IPostMigrator, Delta.LiveMM.Eval.Operation.IVisitor {
        private readonly Patcher patcher;

        public PostMigrator(Patcher patcher) {
            this.patcher = patcher;
        }

        public void postMigrate(Event evt) {
            if (evt is IOperation) {
                IOperation op = evt as IOperation;
                op.accept(this);
            }
        }
        public void visit(BoolValCreate op) { }
		
        public void visit(BoolValDelete op) { }
		
        public void visit(IntValCreate op) { }
		
        public void visit(IntValDelete op) { }
		
        public void visit(NullValCreate op) { }
		
        public void visit(NullValDelete op) { }
		
        public void visit(ValDelete op) {
            // Requires the meta-object to still be bound to a Val; any other object makes the cast
            // throw.
            Val vObject = (Val) op.getV().getObject();

            // The three type checks run independently, and a Val that is none of BoolVal, IntVal
            // or NullVal gets no post effect.
            BoolVal boolVal = vObject as BoolVal;
            if (boolVal != null) {
                // The current value is encoded into the delete's value, which the Inverter later
                // uses to rebuild a BoolValCreate.
                op.addPostEffect(new BoolValDelete(boolVal.getMetaObject(), Delta.Runtime.Patcher.encode(boolVal.val)));
            }

            IntVal intVal = vObject as IntVal;
            if (intVal != null) {
                op.addPostEffect(new IntValDelete(intVal.getMetaObject(), Delta.Runtime.Patcher.encode(intVal.val)));
            }

            NullVal nullVal = vObject as NullVal;
            if (nullVal != null) {
                op.addPostEffect(new NullValDelete(nullVal.getMetaObject()));
            }

        }
    }
}
