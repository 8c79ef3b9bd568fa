/*
 * Holds one DrainNodeInstanceCreate operation as an Effect. The constructor stores the dni, engine
 * and node meta-object references and sets languageType to Language. getSubject reports dni, and
 * accept passes the object to a visitor by double dispatch.
 */
using Delta.LiveMM.RTState.Runtime;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.RTState.Operation
{
    public class DrainNodeInstanceCreate : Effect , IOperation
    {
        /// <summary>
        /// Marked [Future], like its constructor parameter; getSubject returns this reference.
        /// </summary>
        [Future]
        private IMetaObject dni;
        private IMetaObject engine;
        private IMetaObject node;

        public DrainNodeInstanceCreate([Future] IMetaObject dni , IMetaObject engine , IMetaObject node )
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
        public void setDni(IMetaObject dni) { this.dni = dni; }
        public void setEngine(IMetaObject engine) { this.engine = engine; }
        public void setNode(IMetaObject node) { this.node = node; }

        /// <summary>
        /// Because this has static type DrainNodeInstanceCreate, overload resolution picks the
        /// matching visit method; PreMigrator's version of it is empty.
        /// </summary>
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
