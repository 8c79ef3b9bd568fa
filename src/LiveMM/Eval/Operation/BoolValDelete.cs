/*
 * Records the deletion of a BoolVal object by its meta-object, with a boolean value. The
 * PostMigrator emits it when a deleted Val is a BoolVal. The Generator turns it into a field reset
 * and an object delete, and the Inverter turns it back into a BoolValCreate.
 */
using Delta;
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.Model.BaseOperation;
using Delta.Model.QualifiedName;
using Delta.LiveMM.Eval.Runtime;


namespace Delta.LiveMM.Eval.Operation {
				public class BoolValDelete : Effect, IOperation {
								[Past] private IMetaObject v;
								private BoolValue val;
								/// <summary>
								/// Not set by the constructor, so it is null until the Generator
								/// stores the object's encoded current value here, just before it
								/// emits the delete.
								/// </summary>
								private BoolValue oldVal;

								public BoolValDelete([Past] IMetaObject v,
                                                                   BoolValue val) {
                                        languageType = typeof(Language);
                                       
                                        this.v = v;
                                        this.val = val;
                    }
								
				public override IMetaObject getSubject() {
				return v;
				}

				public IMetaObject getV() {
				return v;
				}
				public BoolValue getVal() {
				return val;
				}
				public BoolValue getOldVal() {
				return oldVal;
				}
				public void setV(IMetaObject v) {
				this.v = v ;
				}
				public void setVal(BoolValue val) {
				this.val = val ;
				}
				public void setOldVal(BoolValue oldVal) {
				this.oldVal = oldVal ;
				}
				public void accept(IVisitor visitor) {
					visitor.visit(this);
				}
				}
			}
