/*
 * Visitor over the REPL model: the symbol table and variables.
 */
using Delta.Model.BaseType;

namespace Delta.REPL.Model
{
    public interface IVisitor
    {
        void visit(SymbolTable symbolTable);
        void visit(Var var);
    }
}
