/*
 * Records a Trigger to delete any game element; PostMigrator splits it by runtime type into the
 * matching sprite, label or button instance delete effect, and Notifier has no listeners for it.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;


namespace Delta.Game.Play.Operation
{
    public class GameElementDelete : Trigger, IOperation
    {
        private IMetaObject e;

        public GameElementDelete(IMetaObject e)
        {
            languageType = typeof(Runtime.Language);
            this.e = e;
        }

        public override IMetaObject getSubject()
        {
            return e;
        }
        
        public IMetaObject getE()
        {
            return e;
        }

        public void setE(IMetaObject e)
        {
            this.e = e;
        }
        
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
