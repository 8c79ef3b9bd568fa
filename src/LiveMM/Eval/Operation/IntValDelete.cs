/*
 * Records the deletion of an IntVal object by its meta-object, with an integer value. The
 * PostMigrator emits it for a deleted Val that is an IntVal. The Generator expands it into a reset
 * of val to 0 followed by the object delete, and the Inverter rebuilds an IntValCreate from it.
 */
using Delta;
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.Model.BaseOperation;
using Delta.Model.QualifiedName;
using Delta.LiveMM.Eval.Runtime;


namespace Delta.LiveMM.Eval.Operation {
				public class IntValDelete : Effect, IOperation {
								[Past] private IMetaObject v;
								private IntValue val;
								/// <summary>
								/// Not set by the constructor, so it is null until the Generator
								/// records the object's encoded current value here during
								/// generation.
								/// </summary>
								private IntValue oldVal;

								public IntValDelete([Past] IMetaObject v,
                                                                   IntValue val) {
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
				public IntValue getVal() {
				return val;
				}
				public IntValue getOldVal() {
				return oldVal;
				}
				public void setV(IMetaObject v) {
				this.v = v ;
				}
				public void setVal(IntValue val) {
				this.val = val ;
				}
				public void setOldVal(IntValue oldVal) {
				this.oldVal = oldVal ;
				}
				public void accept(IVisitor visitor) {
					visitor.visit(this);
				}
				}
			}
