/*
 * Trigger with no data of its own, tied to the Language type and to Patcher.SystemCause as its
 * subject; visitors tell it apart only by its type.
 */
using Delta.Model.BaseOperation;
using Delta.Model.DesignSpace;
using Delta.REPL.Runtime;

namespace Delta.REPL.Operation
{
    public class Initialization : Trigger, ICommand
    {
        public Initialization() : base()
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
