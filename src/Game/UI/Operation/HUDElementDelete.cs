/*
 * Carries, as a trigger, the HUD element to delete; that element is both the only stored value and
 * the subject, and setE can replace it after construction. accept passes this object to the
 * visitor's visit for this type.
 */
using Delta.Game.UI.Model;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Operation
{
    public class HUDElementDelete : Trigger, IOperation
    {
        private IMetaObject e;
        public HUDElementDelete(IMetaObject e)
        {
            this.languageType = typeof(Runtime.Language);
            this.e = e;
        }

        public override IMetaObject getSubject() { return this.e; }

        public IMetaObject getE() { return this.e; }

        public void setE(IMetaObject e) { this.e = e; }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
