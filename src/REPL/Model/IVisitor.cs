using Delta.Model.BaseType;

using Var = Delta.REPL.Model.Var;
using Value = Delta.Model.BaseType.Value;

namespace Delta.REPL.Model
{
    /// <summary>
    /// Visits the console's symbol table and its variables.
    /// </summary>
    public interface IVisitor
    {
        void visit(SymbolTable symbolTable);
        void visit(Var var);
    }
}
