/*
 * Records the deletion of a value expression by its meta-object. It derives from Trigger rather
 * than Effect, like the other operations here do not, and it carries no value of its own.
 */
using Delta;
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.Model.BaseOperation;
using Delta.Model.QualifiedName;
using Delta.LiveMM.Expression.Runtime;


namespace Delta.LiveMM.Expression.Operation {
				public class ValExpDelete : Trigger, IOperation {
								[Past] private IMetaObject ve;

								public ValExpDelete([Past] IMetaObject ve) {
                                        languageType = typeof(Language);
                                       
                                        // The only state the operation holds; getSubject and getVe
                                        // both return it.
                                        this.ve = ve;
                    }
								
				public override IMetaObject getSubject() {
				return ve;
				}

				public IMetaObject getVe() {
				return ve;
				}
				public void setVe(IMetaObject ve) {
				this.ve = ve ;
				}
				public void accept(IVisitor visitor) {
					visitor.visit(this);
				}
				}
			}
