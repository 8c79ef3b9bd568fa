/*
 * Operators for expression nodes. Error is zero, so an unassigned Operator value reads as Error.
 */
namespace Delta.LiveMM.Expression.Model
{
    public enum Operator
    {
        Error = 0,
        Add = 1,
        And = 2,
        Div = 3,
        Eq = 4,
        GEq = 5,
        GT = 6,
        LEq = 7,
        LT = 8,
        Mul = 9,
        NEq = 10,
        Not = 11,
        Or = 12,
        Sub = 13,
        Unm = 14
    }
}
