using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.Model.QualifiedName;
using Delta.REPL.Runtime;

namespace Delta.REPL.Operation
{
    /// <summary>
    /// Trigger for "[event]([arg1],[arg2],...)": performs the event of that class name. Each
    /// argument is a literal or a Path naming a variable; a variable given for a [Future]
    /// parameter is set to the object the event creates. The subject is the symbol table.
    /// </summary>
    public class Call : Trigger, ICommand
    {
        private readonly Name eventName;
        private readonly List<Value> arguments;
        private IMetaObject symbolTable;

        public Call(Name eventName, List<Value> arguments) : base()
        {
            languageType = typeof(Language);
            this.eventName = eventName;
            this.arguments = arguments;
        }

        public Name getEventName()
        {
            return eventName;
        }

        public List<Value> getArguments()
        {
            return arguments;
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
