/*
 * Visitor over qualified-name parts, which are either a Field or a Lookup.
 */
using Delta.Model.BaseOperation;

namespace Delta.Model.QualifiedName
{
    public interface IVisitor
    {
        void visit(Field name);
        void visit(Lookup name);
    }
}
