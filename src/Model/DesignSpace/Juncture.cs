/*
 * Nodes of a branching history: each juncture holds one event, a link back to the juncture before
 * it and a list of junctures that follow, so several futures can grow from one point.
 */
using Delta.Model.BaseType;
using Delta.Runtime;

namespace Delta.Model.DesignSpace
{
    /// <summary>
    /// Juncture represents an application event in the history of model
    /// </summary>
    public class Juncture
    {
        private readonly Event evt;
        /// <summary>
        /// Null at the root, as Beginning passes.
        /// </summary>
        private readonly Juncture previous;
        private readonly List<Juncture> next;
        
        public Juncture(Event evt, Juncture previous)
        {
            this.evt = evt;
            this.previous = previous;
            this.next = new List<Juncture>();
        }

        /// <summary>
        /// Adds a successor without touching its previous link, which that juncture's own
        /// constructor fixes.
        /// </summary>
        public void addNext(Juncture juncture)
        {
            next.add(juncture);
        }

        public Event getEvent()
        {
            return evt;
        }

        public Juncture getPrevious()
        {
            return previous;
        }
    }
}
