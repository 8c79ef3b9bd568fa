/*
 * Value expression holding an integer literal in its public val field, which is 0 until assigned.
 */
using Delta.Model.BaseType;
using Delta.Model.QualifiedName;


namespace Delta.LiveMM.Expression.Model {
				public class IntExp : ValExp{
				public int val;
				public int getVal() {
				return val;
				}
				public override void accept(IVisitor visitor) {
					visitor.visit(this);
				}

				public IntExp() :
					base() {
					}
				}
			}
