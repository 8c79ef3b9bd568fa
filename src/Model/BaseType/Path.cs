/*
 * Value that wraps the head of a qualified Name chain; the ID constructor builds a one-step chain
 * by wrapping the id in a Lookup.
 */
using Delta.Model.BaseType;
using Delta.Model.QualifiedName;

namespace Delta.Model.BaseType
{
    public class Path : Value
    {
        private Name name;

        public Path(Name name) : base()
        {
            this.name = name;
        }

        public Path(ID id) : base()
        {
            this.name = new Lookup(id);
        }

        /// <summary>
        /// Replaces the head of the chain, unlike Name.setName, which sets the child of a single
        /// step.
        /// </summary>
        public void setName(Name name)
        {
            this.name = name;
        }
        
        public Name getName()
        {
            return name;
        }
        
        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
