/*
 * Types an expression can take. Error is zero, so default(ExpT) is Error.
 */
namespace Delta.LiveMM.Expression.Model
{
    public enum ExpT
    {
        Error = 0,
        Int = 1,
        Bool = 2
    }
}
