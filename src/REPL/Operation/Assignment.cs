using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.Model.QualifiedName;
using Delta.REPL.Runtime;

namespace Delta.REPL.Operation
{
    /// <summary>
    /// Trigger for "[varName] = [qualified name]". The value is a literal, or a Path whose first
    /// Field names a variable and whose further Fields select members of its value. The subject is
    /// the symbol table.
    /// </summary>
    public class Assignment : Trigger, ICommand
    {
        private readonly Field varName;
        private readonly Value value;
        private IMetaObject symbolTable;

        public Assignment(Field varName, Value value) : base()
        {
            languageType = typeof(Language);
            this.varName = varName;
            this.value = value;
        }

        public Field getVarName()
        {
            return varName;
        }

        public Value getValue()
        {
            return value;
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
