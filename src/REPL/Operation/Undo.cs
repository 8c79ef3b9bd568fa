/*
 * Trigger with no arguments, told apart by its type, whose subject is Patcher.SystemCause and
 * whose language is the Language type.
 */
using Delta.Model.BaseOperation;
using Delta.Model.DesignSpace;
using Delta.REPL.Runtime;

namespace Delta.REPL.Operation
{
    public class Undo : Trigger, ICommand
    {
        public Undo() : base()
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
