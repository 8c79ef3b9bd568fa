/*
 * Records the creation of a UnExp node: the meta-object it will have, its operator as an
 * EnumValue, and the meta-object of its operand. The constructor sets all three, each can be
 * replaced through its setter, and getSubject reports the new node's meta-object.
 */
using Delta;
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.Model.BaseOperation;
using Delta.Model.QualifiedName;
using Delta.LiveMM.Expression.Runtime;


namespace Delta.LiveMM.Expression.Operation {
				public class UnExpCreate : Effect, IOperation {
								[Future] private IMetaObject e;
								/// <summary>
								/// Carried as an EnumValue, while the UnExp model holds its
								/// operator as an Operator.
								/// </summary>
								private EnumValue opr;
								/// <summary>
								/// The operand is referenced through its meta-object, not through
								/// an Exp instance.
								/// </summary>
								private IMetaObject exp;

								public UnExpCreate([Future] IMetaObject e,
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
				public IMetaObject getExp() {
				return exp;
				}
				public void setE(IMetaObject e) {
				this.e = e ;
				}
				public void setOpr(EnumValue opr) {
				this.opr = opr ;
				}
				public void setExp(IMetaObject exp) {
				this.exp = exp ;
				}
				public void accept(IVisitor visitor) {
					visitor.visit(this);
				}
				}
			}
