/*
 * Name step that selects by a key Value; the Path(ID) constructor uses it to address an object by
 * its identifier.
 */
using Delta.Model.BaseType;

namespace Delta.Model.QualifiedName
{
    public class Lookup : Name
    {
        private readonly Value key;

        public Lookup(Value key) : base()
        {
            this.key = key;
        }

        public Value getKey()
        {
            return key;
        }
        
        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
