/*
 * Trigger for printing one variable, whose name arrives as a single Field step; it acts on no
 * model object, so its subject is Patcher.SystemCause.
 */
using Delta.Model.BaseOperation;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.Model.QualifiedName;
using Delta.REPL.Runtime;

namespace Delta.REPL.Operation
{
    public class Print : Trigger, ICommand
    {
        /// <summary>
        /// A Field rather than a general Name, so only a plain variable name can be given, not a
        /// longer path.
        /// </summary>
        private readonly Field varName;

        public Print(Field varName) : base()
        {
            languageType = typeof(Language);
            this.varName = varName;
        }
        
        public Field getVarName()
        {
            return varName;
        }
        
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }

        public override Delta.Model.BaseType.IMetaObject getSubject()
        {
            return Delta.Runtime.Patcher.SystemCause;
        }
    }
}
