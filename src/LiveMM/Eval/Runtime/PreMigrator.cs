/*
 * Pre-migration hook for the Eval language. It dispatches operations through the visitor like the
 * other phases, but every visit is empty, so the phase changes nothing.
 */
using Delta.Runtime;
using Delta.Model.DesignSpace;
using Delta.Model.QualifiedName;
using Delta.LiveMM.Eval.Operation;
using Delta.LiveMM.Eval.Model;


namespace Delta.LiveMM.Eval.Runtime {
    public class PreMigrator : IPreMigrator, Delta.LiveMM.Eval.Operation.IVisitor {
        private readonly Patcher patcher;

        public PreMigrator(Patcher patcher) {
            this.patcher = patcher;
        }

        /// <summary>
        /// Non-operation events are skipped; operations reach the empty visits below.
        /// </summary>
        public void preMigrate(Event evt) {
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
		
        public void visit(ValDelete op) { }
    }
}
