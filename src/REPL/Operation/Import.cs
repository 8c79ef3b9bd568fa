/*
 * Trigger for importing a language, carrying the qualified Name of the language to import; its
 * subject is Patcher.SystemCause, since it acts on no model object.
 */
using Delta.Model.BaseOperation;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.Model.QualifiedName;
using Delta.REPL.Runtime;

namespace Delta.REPL.Operation
{
    public class Import : Trigger, ICommand
    {
        private readonly Name languageName;

        public Import(Name languageName) : base()
        {
            languageType = typeof(Language);
            this.languageName = languageName;
        }

        public Name getLanguageName()
        {
            return languageName;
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
