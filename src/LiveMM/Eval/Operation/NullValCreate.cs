/*
 * Records the creation of a NullVal object. NullVal has no fields, so the operation carries only
 * the meta-object. The Generator expands it into a single object create, and the Inverter pairs it
 * with a NullValDelete.
 */
using Delta;
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.Model.BaseOperation;
using Delta.Model.QualifiedName;
using Delta.LiveMM.Eval.Runtime;


namespace Delta.LiveMM.Eval.Operation {
				public class NullValCreate : Effect, IOperation {
								[Future] private IMetaObject v;

								public NullValCreate([Future] IMetaObject v) {
                                        languageType = typeof(Language);
                                       
                                        this.v = v;
                    }
								
				public override IMetaObject getSubject() {
				return v;
				}

				public IMetaObject getV() {
				return v;
				}
				public void setV(IMetaObject v) {
				this.v = v ;
				}
				public void accept(IVisitor visitor) {
					visitor.visit(this);
				}
				}
			}
