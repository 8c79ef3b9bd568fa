namespace Delta.Model.DesignSpace
{
    /// <summary>
    /// The record of completed events: a tree of junctures rooted at a Beginning, with the current
    /// juncture marking the present state. Undo moves the current juncture back; a new event after
    /// an undo starts a branch.
    /// </summary>
    public class History
    {
        private Juncture current = new Beginning();

        public Juncture getCurrent()
        {
            return current;
        }

        public void setCurrent(Juncture juncture)
        {
            current = juncture;
        }

        /// <summary>
        /// Adds the event as a successor of the current juncture, which it then becomes.
        /// </summary>
        public void record(Event evt)
        {
            Juncture juncture = new Juncture(evt, current);
            current.addNext(juncture);
            current = juncture;
        }
    }
}
