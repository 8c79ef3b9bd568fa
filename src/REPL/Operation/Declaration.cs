/*
 * Carries the name of the variable to declare plus the symbol table it acts on. The table is set
 * after construction through setSymbolTable, and getSubject returns null until then. accept sends
 * it to the REPL visitors, where Generator adds no operations for it and Inverter gives no
 * inverse.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.Model.QualifiedName;
using Delta.REPL.Runtime;

namespace Delta.REPL.Operation
{
    /// <summary>
    /// Trigger for "var [name]": declares a variable in the symbol table, which is its subject.
    /// </summary>
    public class Declaration : Trigger, ICommand
    {
        private readonly Field name;
        private IMetaObject symbolTable;

        public Declaration(Field name) : base()
        {
            languageType = typeof(Language);
            this.name = name;
        }

        public Field getName()
        {
            return name;
        }

        public void setSymbolTable(IMetaObject symbolTable)
        {
            this.symbolTable = symbolTable;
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
