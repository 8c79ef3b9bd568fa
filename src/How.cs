/// <summary>
/// Lists whether a node acts on any or all connections, with zero reserved for Error.
/// </summary>
public enum How
{
    Error = 0,
    Any = 1,
    All = 2
}
