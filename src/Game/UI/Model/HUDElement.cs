/*
 * Abstract base for every HUD entry: it keeps the private meta-object link behind a getter and
 * setter, and requires each subclass to implement its own visitor dispatch.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Model
{
    public abstract class HUDElement : IPatchable, INode
    {
        [Reference]
        private IMetaObject metaObject;

        public abstract void accept(IVisitor visitor);
        public IMetaObject getMetaObject() { return this.metaObject; }
        public void setMetaObject(IMetaObject metaObject) { this.metaObject = metaObject; }
    }
}
