/*
 * Unary expression node holding an operator and the single operand expression it applies to.
 */
using Delta.Model.BaseType;
using Delta.Model.QualifiedName;


namespace Delta.LiveMM.Expression.Model {
				public class UnExp : Exp{
				public Operator opr;
				public Exp exp;
				public Operator getOpr() {
				return opr;
				}
				public Exp getExp() {
				return exp;
				}
				public override void accept(IVisitor visitor) {
					visitor.visit(this);
				}

				public UnExp() :
					base() {
					}
				}
			}
