/*
 * Holds one DrainNodeInstanceDelete operation as an Effect. The constructor stores the dni, engine
 * and node references and sets languageType to Language. oldNode is filled only through its
 * setter. getSubject reports dni, and accept dispatches to the visitor overload for this type.
 */
using Delta.LiveMM.RTState.Runtime;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.RTState.Operation
{
    public class DrainNodeInstanceDelete : Effect , IOperation
    {
        /// <summary>
        /// Marked [Past], like its constructor parameter, and returned by getSubject.
        /// </summary>
        [Past]
        private IMetaObject dni;
        private IMetaObject engine;
        private IMetaObject node;
        /// <summary>
        /// The constructor never assigns this, so it stays null until setOldNode is called.
        /// </summary>
        private IMetaObject oldNode;

        public DrainNodeInstanceDelete([Past] IMetaObject dni , IMetaObject engine , IMetaObject node )
        {
            this.languageType = typeof(Language);
            this.dni = dni;
            this.engine = engine;
            this.node = node;
        }
        public override IMetaObject getSubject()
        {
            return dni;
        }

        public IMetaObject getDni() { return dni; }
        public IMetaObject getEngine() { return engine; }
        public IMetaObject getNode() { return node; }
        public IMetaObject getOldNode() { return oldNode; }
        public void setDni(IMetaObject dni) { this.dni = dni; }
        public void setEngine(IMetaObject engine) { this.engine = engine; }
        public void setNode(IMetaObject node) { this.node = node; }
        public void setOldNode(IMetaObject oldNode) { this.oldNode = oldNode; }

        /// <summary>
        /// Calls the DrainNodeInstanceDelete overload of visit.
        /// </summary>
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
