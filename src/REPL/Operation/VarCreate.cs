/*
 * Effect carrying a variable's MetaObject and the name it is created under, with the variable
 * itself as subject. The name is held here on its own, since Var offers no setter for its name
 * field.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.REPL.Model;
using Delta.REPL.Runtime;

namespace Delta.REPL.Operation
{
    public class VarCreate : Effect, ICommand
    {
        private readonly MetaObject<Var> var;
        private readonly string name;

        public VarCreate(MetaObject<Var> var, string name) : base()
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
