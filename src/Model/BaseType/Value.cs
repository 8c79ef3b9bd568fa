/*
 * Root of every value node: subclasses implement accept for the visitor, and each instance may
 * carry a source Location, which stays null until setLocation is called.
 */
namespace Delta.Model.BaseType
{
    public abstract class Value
    {
        private Location loc;
        
        public abstract void accept(IVisitor visitor);

        public void setLocation(Location loc)
        {
            this.loc = loc;
        }

        public Location getLocation()
        {
            return loc;
        }
    }
}
