/*
 * Value expression holding a boolean literal in its public val field, which is false until
 * assigned.
 */
using Delta.Model.BaseType;
using Delta.Model.QualifiedName;


namespace Delta.LiveMM.Expression.Model {
				public class BoolExp : ValExp{
				public bool val;
				public bool getVal() {
				return val;
				}
				public override void accept(IVisitor visitor) {
					visitor.visit(this);
				}

				public BoolExp() :
					base() {
					}
				}
			}
