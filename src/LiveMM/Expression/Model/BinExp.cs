/*
 * Binary expression node holding left and right operand expressions and the operator between them.
 * The public fields can be assigned directly, and the getters return them unchanged.
 */
using Delta.Model.BaseType;
using Delta.Model.QualifiedName;


namespace Delta.LiveMM.Expression.Model {
				public class BinExp : Exp{
				public Exp lhs;
				public Exp rhs;
				public Operator opr;
				public Exp getLhs() {
				return lhs;
				}
				public Exp getRhs() {
				return rhs;
				}
				public Operator getOpr() {
				return opr;
				}
				public override void accept(IVisitor visitor) {
					visitor.visit(this);
				}

				public BinExp() :
					base() {
					}
				}
			}
