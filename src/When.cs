/// <summary>
/// Lists when a node fires; zero is Error, and NodeEditor maps list index + 1 onto these values.
/// </summary>
public enum When
{
    Error = 0,
    Passive = 1,
    Auto = 2,
    User = 3,
    Start = 4
}
