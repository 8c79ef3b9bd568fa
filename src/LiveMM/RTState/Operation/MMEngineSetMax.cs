/*
 * Trigger addressed to the engine that carries a node n and its new max. All three values are set
 * once by the constructor and read through getters. The cap itself is applied by the visit
 * overload that accept reaches.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.RTState.Runtime;

namespace Delta.LiveMM.RTState.Operation
{
    /// <summary>
    /// Trigger that caps the amount of the pool instance of node n at its new maximum.
    /// </summary>
    public class MMEngineSetMax : Trigger, IOperation
    {
        /// <summary>
        /// Assigned only by the constructor; the class has no setters.
        /// </summary>
        private IMetaObject engine;
        private IMetaObject n;
        private IntValue max;

        /// <summary>
        /// languageType is assigned on every construction, before the fields.
        /// </summary>
        public MMEngineSetMax(IMetaObject engine, IMetaObject n, IntValue max)
        {
            languageType = typeof(Language);
            this.engine = engine;
            this.n = n;
            this.max = max;
        }

        public override IMetaObject getSubject()
        {
            return engine;
        }

        public IMetaObject getEngine() { return engine; }
        public IMetaObject getN() { return n; }
        public IntValue getMax() { return max; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
