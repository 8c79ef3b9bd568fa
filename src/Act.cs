/// <summary>
/// Lists a node's transfer direction; zero is Error, so valid values start at 1.
/// </summary>
public enum Act
{
    Error = 0,
    Pull = 1,
    Push = 2
}
