/*
 * Effect that assigns a new Value to a variable and may also record the value it replaced. The old
 * value can come with the constructor or be set later through setOldValue, and unlike ListRemove
 * it may be overwritten any number of times.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.REPL.Model;
using Delta.REPL.Runtime;

namespace Delta.REPL.Operation
{
    public class VarSetValue : Effect, ICommand
    {
        private readonly MetaObject<Var> var;
        private readonly Value newValue;
        /// <summary>
        /// Null until given, either by the three-argument constructor or by setOldValue.
        /// </summary>
        private Value oldValue;
 
        public VarSetValue(MetaObject<Var> var, Value newValue) : base()
        {
            languageType = typeof(Language);
            this.var = var;
            this.newValue = newValue;
        }

        /// <summary>
        /// Omits base() but still runs the Effect constructor implicitly, so the operation list
        /// exists here too.
        /// </summary>
        public VarSetValue(MetaObject<Var> var, Value newValue, Value oldValue)
        {
            languageType = typeof(Language);
            this.var = var;
            this.newValue = newValue;
            this.oldValue = oldValue;
        }

        public MetaObject<Var> getVar()
        {
            return var;
        }

        public Value getOldValue()
        {
            return oldValue;
        }

        public Value getNewValue()
        {
            return newValue;
        }
        
        public void setOldValue(Value oldValue)
        {
            this.oldValue = oldValue;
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
