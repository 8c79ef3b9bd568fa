/*
 * Expression node wrapping a single inner expression, which getExp returns.
 */
using Delta.Model.BaseType;
using Delta.Model.QualifiedName;


namespace Delta.LiveMM.Expression.Model {
				public class OverrideExp : Exp{
				public Exp exp;
				public Exp getExp() {
				return exp;
				}
				public override void accept(IVisitor visitor) {
					visitor.visit(this);
				}

				public OverrideExp() :
					base() {
					}
				}
			}
