/*
 * Trigger with no arguments that carries only its type, the Language link and Patcher.SystemCause
 * as its subject, for visitors to act on.
 */
using Delta.Model.BaseOperation;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.REPL.Runtime;

namespace Delta.REPL.Operation
{
    public class Reconstruct : Trigger, ICommand
    {
        public Reconstruct() : base()
        {
            languageType = typeof(Language);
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
