/*
 * Effect carrying a variable's MetaObject and its name; its subject is the variable itself rather
 * than a symbol table.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.REPL.Model;
using Delta.REPL.Runtime;

namespace Delta.REPL.Operation
{
    public class VarDelete : Effect, ICommand
    {
        private readonly MetaObject<Var> var;
        private readonly string name;

        public VarDelete(MetaObject<Var> var, string name) : base()
        {
            languageType = typeof(Language);
            this.var = var;
            this.name = name;
        }

        public MetaObject<Var> getVar()
        {
            return var;
        }

        public string getName()
        {
            return name;
        }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }

        public override IMetaObject getSubject()
        {
            return var;
        }
    }
}
