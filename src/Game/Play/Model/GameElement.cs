using Delta.Model.BaseType;

namespace Delta.Game.Play.Model
{
    /// <summary>
    /// Base class of the instances that play a HUD element in a game. It carries the meta-object
    /// link and leaves visiting to each subclass.
    /// </summary>
    public abstract class GameElement : IPatchable, INode
    {
        [Reference]
        private IMetaObject metaObject;

        public abstract void accept(IVisitor visitor);
        public IMetaObject getMetaObject() { return this.metaObject; }
        public void setMetaObject(IMetaObject metaObject) { this.metaObject = metaObject; }
    }
}
