/*
 * Expands each Eval-language operation into the low-level object operations that are attached to
 * it through addOperation. It is reached by visiting the operation. A create emits an ObjectCreate
 * and then sets the field. A delete first records the object's current value as the old value,
 * then resets the field to its default, then deletes the object. Objects are identified by their
 * meta-object key, and types by the full name string of the model class.
 */
using System;
using Delta.Runtime;
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.Model.BaseOperation;
using Delta.Model.QualifiedName;
using Delta.LiveMM.Eval.Model;
using Delta.LiveMM.Eval.Operation;


namespace Delta.LiveMM.Eval.Runtime {
    public class Generator : IGenerator, Delta.LiveMM.Eval.Operation.IVisitor {
        private static readonly Type BoolValObjectType = typeof(BoolVal);
        /// <summary>
        /// Type.ToString gives the namespace-qualified class name, so the type string is the full
        /// name of BoolVal.
        /// </summary>
        private static readonly StringValue BoolValType = new StringValue(BoolValObjectType.ToString());
        private static readonly Type BoolValValObjectType = typeof(bool);
        private static readonly StringValue BoolValValType = new StringValue(BoolValValObjectType.ToString());
/// <summary>
/// Descriptor for the public val member of BoolVal. It is used both when setting the value on
/// create and when resetting it on delete.
/// </summary>
private static readonly Field BoolValValField = new Field("val");
        private static readonly Type IntValObjectType = typeof(IntVal);
        private static readonly StringValue IntValType = new StringValue(IntValObjectType.ToString());
        private static readonly Type IntValValObjectType = typeof(int);
        private static readonly StringValue IntValValType = new StringValue(IntValValObjectType.ToString());
private static readonly Field IntValValField = new Field("val");
        private static readonly Type NullValObjectType = typeof(NullVal);
        private static readonly StringValue NullValType = new StringValue(NullValObjectType.ToString());
        private static readonly Type ValObjectType = typeof(Val);
        private static readonly StringValue ValType = new StringValue(ValObjectType.ToString());
        private static readonly Type ValMetaObjectObjectType = typeof(IMetaObject);
        private static readonly StringValue ValMetaObjectType = new StringValue(ValMetaObjectObjectType.ToString());
private static readonly Field ValMetaObjectField = new Field("metaObject");

        private readonly Patcher patcher;

        public Generator(Patcher patcher) {
            this.patcher = patcher;
        }

        public void generate(Event evt) {
            // Events that are not IOperation produce nothing. For the rest, accept calls back into
            // the visit overload for the concrete operation type.
            if (evt is IOperation) {
                IOperation op = evt as IOperation;
                op.accept(this);
            }
        }

        public void visit(BoolValCreate op) {
            ID vId = op.getV().getKey();
            Path vPath = new Path(vId);

            BoolValue val = op.getVal();

            // The object must exist before its field can be set, so the create is added first.
            op.addOperation(new ObjectCreate(vId, BoolValType));

            op.addOperation(new ObjectSet(vPath, BoolValValField, val));
        }

        public void visit(BoolValDelete op) {
            IMetaObject v = op.getV();
            ID vId = v.getKey();
            Path vPath = new Path(vId);
            // Requires the meta-object to be bound to a BoolVal. Any other object type makes the
            // cast throw InvalidCastException, and a null object fails on the field read below.
            BoolVal vObject = (BoolVal) v.getObject();

			// Read before the reset that follows, so the old value is what the object actually
			// held, encoded into a BoolValue.
			op.setOldVal(Delta.Runtime.Patcher.encode(vObject.val));

            // Reset to false and then delete, which is the reverse of the create path's
            // create-then-set order.
            op.addOperation(new ObjectSet(vPath, BoolValValField, new BoolValue(false)));

            op.addOperation(new ObjectDelete(vId, BoolValType));
        }

        public void visit(IntValCreate op) {
            ID vId = op.getV().getKey();
            Path vPath = new Path(vId);

            IntValue val = op.getVal();

            op.addOperation(new ObjectCreate(vId, IntValType));

            op.addOperation(new ObjectSet(vPath, IntValValField, val));
        }

        public void visit(IntValDelete op) {
            IMetaObject v = op.getV();
            ID vId = v.getKey();
            Path vPath = new Path(vId);
            IntVal vObject = (IntVal) v.getObject();

			// Same scheme as for booleans: an IntVal holding 42 records old value 42, then gets a
			// set of val to 0, then the delete.
			op.setOldVal(Delta.Runtime.Patcher.encode(vObject.val));

            op.addOperation(new ObjectSet(vPath, IntValValField, new IntValue(0)));

            op.addOperation(new ObjectDelete(vId, IntValType));
        }

        public void visit(NullValCreate op) {
            ID vId = op.getV().getKey();

            // NullVal has no fields, so creating or deleting one is a single object operation with
            // no set.
            op.addOperation(new ObjectCreate(vId, NullValType));
        }

        public void visit(NullValDelete op) {
            IMetaObject v = op.getV();
            ID vId = v.getKey();

            op.addOperation(new ObjectDelete(vId, NullValType));
        }
        /// <summary>
        /// A ValDelete gets no low-level operations here. The PostMigrator attaches the delete for
        /// the concrete value type to it as a post effect instead.
        /// </summary>
        public void visit(ValDelete op) { }
    }
}
