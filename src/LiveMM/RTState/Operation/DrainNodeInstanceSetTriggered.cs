/*
 * Holds a change to the triggered flag of a dni as an Effect. The constructor takes the new
 * BoolValue, while the previous value is kept only through setOldTriggered. getSubject returns
 * dni, and accept routes the object to the matching visitor overload.
 */
using Delta.LiveMM.RTState.Runtime;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.LiveMM.RTState.Operation
{
    public class DrainNodeInstanceSetTriggered : Effect , IOperation
    {
        private IMetaObject dni;
        private BoolValue triggered;
        /// <summary>
        /// Not set by the constructor, so it reads null until setOldTriggered stores a value.
        /// </summary>
        private BoolValue oldTriggered;

        public DrainNodeInstanceSetTriggered(IMetaObject dni , BoolValue triggered )
        {
            this.languageType = typeof(Language);
            this.dni = dni;
            this.triggered = triggered;
        }
        public override IMetaObject getSubject()
        {
            return dni;
        }

        public IMetaObject getDni() { return dni; }
        public BoolValue getTriggered() { return triggered; }
        public BoolValue getOldTriggered() { return oldTriggered; }
        public void setDni(IMetaObject dni) { this.dni = dni; }
        public void setTriggered(BoolValue triggered) { this.triggered = triggered; }
        public void setOldTriggered(BoolValue oldTriggered) { this.oldTriggered = oldTriggered; }

        /// <summary>
        /// Overload resolution on this class picks visit(DrainNodeInstanceSetTriggered).
        /// </summary>
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
