/*
 * Records a press on a button instance as a Trigger operation whose only payload and subject is
 * that instance; PostMigrator answers it with an MMEngineTrigger post-effect carrying the button's
 * encoded name.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;


namespace Delta.Game.Play.Operation
{
    public class ButtonInstancePress : Trigger, IOperation
    {
        private IMetaObject bi;

        public ButtonInstancePress(IMetaObject bi)
        {
            languageType = typeof(Runtime.Language);
            this.bi = bi;
        }

        public override IMetaObject getSubject()
        {
            return bi;
        }
        
        public IMetaObject getBi()
        {
            return bi;
        }
        
        public void setB(IMetaObject bi)
        {
            this.bi = bi;
        }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
