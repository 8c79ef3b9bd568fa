/// <summary>
/// Node kinds; Error is zero, and Palette's OnSelectNone passes it to mean no type.
/// </summary>
public enum NodeT
{
    Error = 0,
    Pool = 1,
    Converter = 2,
    Source = 3,
    Drain = 4
}
