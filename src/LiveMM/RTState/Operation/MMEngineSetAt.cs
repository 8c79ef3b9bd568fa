/*
 * Trigger addressed to the engine that carries a node n and two values, at and max. The
 * constructor fixes all four, and the class only exposes them through getters. Applying the new
 * start amount is left to the visit overload that accept reaches.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.RTState.Runtime;

namespace Delta.LiveMM.RTState.Operation
{
    /// <summary>
    /// Trigger that gives the pool instance of node n its new start amount, capped by max.
    /// </summary>
    public class MMEngineSetAt : Trigger, IOperation
    {
        /// <summary>
        /// Fixed at construction; the class has no setters.
        /// </summary>
        private IMetaObject engine;
        private IMetaObject n;
        private IntValue at;
        private IntValue max;

        public MMEngineSetAt(IMetaObject engine, IMetaObject n, IntValue at, IntValue max)
        {
            languageType = typeof(Language);
            this.engine = engine;
            this.n = n;
            this.at = at;
            this.max = max;
        }

        public override IMetaObject getSubject()
        {
            return engine;
        }

        public IMetaObject getEngine() { return engine; }
        public IMetaObject getN() { return n; }
        /// <summary>
        /// at and max stay IntValue wrappers, like the values in the other operations here.
        /// </summary>
        public IntValue getAt() { return at; }
        public IntValue getMax() { return max; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
