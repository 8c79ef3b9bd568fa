/*
 * Records the creation of an IntVal object: the meta-object it will have and its starting integer
 * value. The Generator expands it into an object create followed by a set of the val field, and
 * the Inverter pairs it with an IntValDelete on the same meta-object and value.
 */
using Delta;
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.Model.BaseOperation;
using Delta.Model.QualifiedName;
using Delta.LiveMM.Eval.Runtime;


namespace Delta.LiveMM.Eval.Operation {
				public class IntValCreate : Effect, IOperation {
								[Future] private IMetaObject v;
								/// <summary>
								/// Kept as the runtime's IntValue wrapper rather than a plain int,
								/// so the Generator can pass it straight into its ObjectSet.
								/// </summary>
								private IntValue val;

								public IntValCreate([Future] IMetaObject v,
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
				public void setV(IMetaObject v) {
				this.v = v ;
				}
				public void setVal(IntValue val) {
				this.val = val ;
				}
				public void accept(IVisitor visitor) {
					visitor.visit(this);
				}
				}
			}
