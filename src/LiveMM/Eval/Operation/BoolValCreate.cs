/*
 * Records the creation of a BoolVal object: the meta-object the new object will have and its
 * starting boolean value. The Generator expands it into an object create followed by a field set,
 * and the Inverter pairs it with a BoolValDelete on the same meta-object and value.
 */
using Delta;
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.Model.BaseOperation;
using Delta.Model.QualifiedName;
using Delta.LiveMM.Eval.Runtime;


namespace Delta.LiveMM.Eval.Operation {
				public class BoolValCreate : Effect, IOperation {
								/// <summary>
								/// Subject of the operation; getSubject and getV both return it.
								/// </summary>
								[Future] private IMetaObject v;
								private BoolValue val;

								public BoolValCreate([Future] IMetaObject v,
                                                                   BoolValue val) {
                                        // Ties the operation to this language's runtime Language
                                        // class.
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
				public void setV(IMetaObject v) {
				this.v = v ;
				}
				public void setVal(BoolValue val) {
				this.val = val ;
				}
				public void accept(IVisitor visitor) {
					visitor.visit(this);
				}
				}
			}
