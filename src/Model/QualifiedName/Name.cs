/*
 * Base of a qualified name built as a singly linked chain: each step holds an optional child step,
 * set through setName and read through getName, plus a source Location. A null child ends the
 * chain.
 */
using Delta.Model.BaseType;

namespace Delta.Model.QualifiedName
{
    public abstract class Name
    {
        private Name child;
        private Location loc;

        public abstract void accept(IVisitor visitor);
        
        public void setName(Name name)
        {
            this.child = name;
        }

        public void setLocation(Location loc)
        {
            this.loc = loc;
        }

        public Location getLocation()
        {
            return loc;
        }

        public Name getName()
        {
            return child;
        }
    }
}
