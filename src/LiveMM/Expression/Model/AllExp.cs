/*
 * Leaf value expression that carries no data of its own and is dispatched to its own visit
 * overload.
 */
using Delta.Model.BaseType;
using Delta.Model.QualifiedName;


namespace Delta.LiveMM.Expression.Model {
				public class AllExp : ValExp{
				public override void accept(IVisitor visitor) {
					visitor.visit(this);
				}

				public AllExp() :
					base() {
					}
				}
			}
