/*
 * Records the deletion of an OverrideExp node. The node's meta-object is the subject, and the
 * operation also holds the meta-object of the inner expression. The oldExp slot is not filled by
 * the constructor and stays null until setOldExp is called.
 */
using Delta;
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.Model.BaseOperation;
using Delta.Model.QualifiedName;
using Delta.LiveMM.Expression.Runtime;


namespace Delta.LiveMM.Expression.Operation {
				public class OverrideExpDelete : Effect, IOperation {
								[Past] private IMetaObject e;
								private IMetaObject exp;
								private IMetaObject oldExp;

								public OverrideExpDelete([Past] IMetaObject e,
                                                                   IMetaObject exp) {
                                        // Binds the operation to the Expression language's
                                        // runtime, not the Eval one.
                                        languageType = typeof(Language);
                                       
                                        this.e = e;
                                        this.exp = exp;
                    }
								
				public override IMetaObject getSubject() {
				return e;
				}

				public IMetaObject getE() {
				return e;
				}
				public IMetaObject getExp() {
				return exp;
				}
				public IMetaObject getOldExp() {
				return oldExp;
				}
				public void setE(IMetaObject e) {
				this.e = e ;
				}
				public void setExp(IMetaObject exp) {
				this.exp = exp ;
				}
				public void setOldExp(IMetaObject oldExp) {
				this.oldExp = oldExp ;
				}
				public void accept(IVisitor visitor) {
					visitor.visit(this);
				}
				}
			}
