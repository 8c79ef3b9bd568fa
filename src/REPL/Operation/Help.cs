/*
 * Trigger for the help command; its HELP text lists the REPL commands, and like the other command
 * triggers it names the Language type as its language and Patcher.SystemCause, not an object of
 * the model, as its subject.
 */
using Delta.Model.BaseOperation;
using Delta.Model.DesignSpace;
using Delta.REPL.Runtime;

namespace Delta.REPL.Operation
{
    public class Help : Trigger, ICommand
    {
        /// <summary>
        /// Each line pairs a command form with a description after //, padded so the descriptions
        /// line up in one column.
        /// </summary>
        public static readonly string HELP = "commands:\nvar [name]                   //declare a variable\n[varName] = [qualified name] //assign a value to a variable\n[event]([arg1],[arg2],...)   //perform an event [event]\nprint [name]                 //print a variable [name]\nundo                         //undoes the effect of the last event\nhelp                         //displays this help";

        public Help() : base()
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
