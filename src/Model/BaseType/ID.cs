/*
 * Abstract Value subtype with no members of its own; FixedOperation and the Path(ID) constructor
 * take it as an identifier.
 */
namespace Delta.Model.BaseType
{
    public abstract class ID : Value
    {
    }
}
