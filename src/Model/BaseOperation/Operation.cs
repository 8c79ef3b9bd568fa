namespace Delta.Model.BaseOperation
{
    /// <summary>
    /// Base of the primitive operations. They are plain data; the Patcher applies them and the
    /// Inverter builds their inverses.
    /// </summary>
    public abstract class Operation
    {
        public abstract void accept(IVisitor visitor);
    }
}
