using Delta.Runtime;
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.Model.QualifiedName;
using Delta.LiveMM.Eval.Model;
using Delta.LiveMM.Eval.Operation;


namespace Delta.LiveMM.Eval.Runtime {
    /// <summary>
    /// After a ValDelete, this schedules the delete that matches the value's concrete type, passing
    /// along its current contents.
    /// </summary>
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
		
        /// <summary>
        /// The type checks do not exclude each other, but each value has exactly one concrete type,
        /// so at most one post-effect is added.
        /// </summary>
        public void visit(ValDelete op) {
            Val vObject = (Val) op.getV().getObject();

            BoolVal voObject = vObject as BoolVal;
            if (voObject != null) {
                op.addPostEffect(new BoolValDelete(voObject.getMetaObject(), (BoolValue) Delta.Runtime.Patcher.encode(voObject.val)));
            }

            IntVal vObject__1 = vObject as IntVal;
            if (vObject__1 != null) {
                op.addPostEffect(new IntValDelete(vObject__1.getMetaObject(), (IntValue) Delta.Runtime.Patcher.encode(vObject__1.val)));
            }

            NullVal vObject__2 = vObject as NullVal;
            if (vObject__2 != null) {
                op.addPostEffect(new NullValDelete(vObject__2.getMetaObject()));
            }

        }
    }
}
