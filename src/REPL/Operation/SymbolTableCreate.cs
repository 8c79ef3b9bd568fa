/*
 * Effect naming a symbol table MetaObject, which it also returns as its subject; visitors handle
 * it through the SymbolTableCreate overload, and the Language type marks the language it belongs
 * to.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.REPL.Model;
using Delta.REPL.Runtime;

namespace Delta.REPL.Operation
{
    public class SymbolTableCreate : Effect, ICommand
    {
        private readonly MetaObject<SymbolTable> symbolTable;

        public SymbolTableCreate(MetaObject<SymbolTable> symbolTable) : base()
        {
            languageType = typeof(Language);
            this.symbolTable = symbolTable;
        }
        
        public MetaObject<SymbolTable> getSymbolTable()
        {
            return symbolTable;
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
