/*
 * Records the deletion of a UnExp node together with its operator and operand meta-object. Besides
 * the constructor's values it has oldOpr and oldExp slots, which start null and are filled only
 * through their setters. Readers of getOldOpr or getOldExp must therefore allow for null.
 */
using Delta;
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.Model.BaseOperation;
using Delta.Model.QualifiedName;
using Delta.LiveMM.Expression.Runtime;


namespace Delta.LiveMM.Expression.Operation {
				public class UnExpDelete : Effect, IOperation {
								[Past] private IMetaObject e;
								private EnumValue opr;
								/// <summary>
								/// Paired with opr: opr holds the constructor's operator, and
								/// oldOpr holds the prior one once it is recorded.
								/// </summary>
								private EnumValue oldOpr;
								private IMetaObject exp;
								/// <summary>
								/// Paired with exp in the same way: it holds the prior operand
								/// meta-object once setOldExp has recorded it.
								/// </summary>
								private IMetaObject oldExp;

								public UnExpDelete([Past] IMetaObject e,
                                                                   EnumValue opr,
                                                                   IMetaObject exp) {
                                        languageType = typeof(Language);
                                       
                                        this.e = e;
                                        this.opr = opr;
                                        this.exp = exp;
                    }
								
				public override IMetaObject getSubject() {
				return e;
				}

				public IMetaObject getE() {
				return e;
				}
				public EnumValue getOpr() {
				return opr;
				}
				public EnumValue getOldOpr() {
				return oldOpr;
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
				public void setOpr(EnumValue opr) {
				this.opr = opr ;
				}
				public void setOldOpr(EnumValue oldOpr) {
				this.oldOpr = oldOpr ;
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
