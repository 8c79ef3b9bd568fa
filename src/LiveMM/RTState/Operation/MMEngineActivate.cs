/*
 * Holds an MMEngineActivate operation as a Trigger. It records the engine, the ni involved and two
 * EnumValue settings, act and how, and sets languageType to Language. getSubject reports the
 * engine rather than ni. Setters can replace any of the four references after construction, and
 * accept dispatches to the visitor.
 */
using Delta.LiveMM.RTState.Runtime;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.RTState.Operation
{
    public class MMEngineActivate : Trigger , IOperation
    {
        private IMetaObject engine;
        private IMetaObject ni;
        /// <summary>
        /// act and how are separate EnumValue fields, stored in constructor order and read back
        /// unchanged by their getters.
        /// </summary>
        private EnumValue act;
        private EnumValue how;

        public MMEngineActivate(IMetaObject engine , IMetaObject ni , EnumValue act , EnumValue how )
        {
            this.languageType = typeof(Language);
            this.engine = engine;
            this.ni = ni;
            this.act = act;
            this.how = how;
        }
        public override IMetaObject getSubject()
        {
            return engine;
        }

        public IMetaObject getEngine() { return engine; }
        public IMetaObject getNi() { return ni; }
        public EnumValue getAct() { return act; }
        public EnumValue getHow() { return how; }
        public void setEngine(IMetaObject engine) { this.engine = engine; }
        public void setNi(IMetaObject ni) { this.ni = ni; }
        public void setAct(EnumValue act) { this.act = act; }
        public void setHow(EnumValue how) { this.how = how; }

        /// <summary>
        /// Resolves to visit(MMEngineActivate); PreMigrator leaves that visit empty.
        /// </summary>
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
