/*
 * Visitor for every REPL operation type. One group creates and deletes symbol tables and
 * variables, stores and removes variables and sets values. The other covers initialization,
 * declaration, deletion, assignment, import, call, help, print, undo and reconstruct.
 */
using Model = Delta.REPL.Model;

namespace Delta.REPL.Operation
{
    public interface IVisitor
    {
        void visit(Initialization op);
        void visit(SymbolTableCreate op);
        void visit(SymbolTableDelete op);
        void visit(SymbolTableStoreVariable op);
        void visit(SymbolTableRemoveVariable op);
        void visit(VarCreate op);
        void visit(VarDelete op);
        void visit(VarSetValue op);        
        void visit(Declaration op);
        void visit(Deletion op);
        void visit(Assignment op);
        void visit(Import op);
        void visit(Call op);
        void visit(Help op);       
        void visit(Print op);
        void visit(Undo op);
        void visit(Reconstruct op);
    }
}
