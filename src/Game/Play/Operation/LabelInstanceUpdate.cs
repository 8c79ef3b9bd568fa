using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.Play.Operation
{
    /// <summary>
    /// A trigger asking a label instance to show the current amount of its pool.
    /// </summary>
    public class LabelInstanceUpdate : Trigger, IOperation
    {
        private IMetaObject li;

        public LabelInstanceUpdate(IMetaObject li)
        {
            languageType = typeof(Runtime.Language);
            this.li = li;
        }

        public override IMetaObject getSubject()
        {
            return li;
        }

        public IMetaObject getLi()
        {
            return li;
        }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
