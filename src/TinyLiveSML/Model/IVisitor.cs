namespace Delta.TinyLiveSML.Model
{
    /// <summary>
    /// Visitor of the TinyLiveSML model nodes; the language has no node kinds yet.
    /// </summary>
    public interface IVisitor
    {
    }
}
