/*
 * Effect pairing a symbol table with a variable to be stored in it, both held as MetaObject
 * handles. Its subject is the table rather than the variable, since the table is the object whose
 * contents change.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.REPL.Model;
using Delta.REPL.Runtime;

namespace Delta.REPL.Operation
{
    public class SymbolTableStoreVariable : Effect, ICommand
    {
        private readonly MetaObject<SymbolTable> symbolTable;
        private readonly MetaObject<Var> var;

        public SymbolTableStoreVariable(MetaObject<SymbolTable> symbolTable, MetaObject<Var> var) : base()
        {
            languageType = typeof(Language);
            this.symbolTable = symbolTable;
            this.var = var;
        }
        
        public MetaObject<SymbolTable> getSymbolTable()
        {
            return symbolTable;
        }
        
        public MetaObject<Var> getVar()
        {
            return var;
        }
        
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }

        public override IMetaObject getSubject()
        {
            return symbolTable;
        }
    }
}
