namespace Delta.TinyLiveSML.Operation
{
    /// <summary>
    /// Visitor of the TinyLiveSML operations; the language has no operations yet.
    /// </summary>
    public interface IVisitor
    {
    }
}
