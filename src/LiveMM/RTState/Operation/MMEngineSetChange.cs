/*
 * Effect addressed to the engine that carries the new change flag. The constructor does not set
 * oldChange. The code that applies this effect can record the previous flag through setOldChange,
 * while engine and change stay as constructed.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.RTState.Runtime;

namespace Delta.LiveMM.RTState.Operation
{
    /// <summary>
    /// Records whether the current step changed anything. oldChange is set only through its setter.
    /// </summary>
    public class MMEngineSetChange : Effect, IOperation
    {
        private IMetaObject engine;
        private BoolValue change;
        private BoolValue oldChange;

        public MMEngineSetChange(IMetaObject engine, BoolValue change)
        {
            languageType = typeof(Language);
            this.engine = engine;
            this.change = change;
        }

        public override IMetaObject getSubject()
        {
            return engine;
        }

        public IMetaObject getEngine() { return engine; }
        public BoolValue getChange() { return change; }
        /// <summary>
        /// The only mutator in the class; it touches oldChange alone.
        /// </summary>
        public void setOldChange(BoolValue oldChange) { this.oldChange = oldChange; }

        /// <summary>
        /// Double dispatch to the visit overload for this class.
        /// </summary>
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
