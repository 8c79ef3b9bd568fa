/*
 * REPL commands are visitable and carry a Location that can be set and read back.
 */
using Delta.Model.BaseType;

namespace Delta.REPL.Operation
{
    public interface ICommand
    {
        void accept(IVisitor visitor);

        void setLocation(Location loc);
        Location getLocation();
    }
}
