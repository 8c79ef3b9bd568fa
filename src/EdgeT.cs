/// <summary>
/// Lists edge kinds Flow, Trigger, Condition and Undefined, with zero reserved for Error.
/// </summary>
public enum EdgeT
{
    Error = 0,
    Flow = 1,
    Trigger = 2,
    Condition = 3,
    Undefined = 4
}
