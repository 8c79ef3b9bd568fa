/*
 * Abstract base for the value expressions AllExp, BoolExp, IntExp and VarExp.
 */
using Delta.Model.BaseType;
using Delta.Model.QualifiedName;


namespace Delta.LiveMM.Expression.Model {
				public abstract class ValExp : Exp{

				protected ValExp() :
					base() {
					}
				}
			}
