using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.Play.Operation
{
    /// <summary>
    /// A trigger asking a sprite instance to show the current amount of its pool.
    /// </summary>
    public class SpriteInstanceUpdate : Trigger, IOperation
    {
        private IMetaObject si;

        public SpriteInstanceUpdate(IMetaObject si)
        {
            languageType = typeof(Runtime.Language);
            this.si = si;
        }

        public override IMetaObject getSubject()
        {
            return si;
        }

        public IMetaObject getSi()
        {
            return si;
        }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
