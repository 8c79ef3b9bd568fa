/*
 * Holds one name change for the object s as an Effect with Runtime.Language as its language type.
 * The constructor stores s and the new name, leaving oldName null until setOldName is called.
 * getSubject returns s.
 */
using Delta.Game.UI.Model;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Operation
{
    public class SpriteSetName : Effect, IOperation
    {
        private IMetaObject s;
        private StringValue name;
        private StringValue oldName;
        public SpriteSetName(IMetaObject s, StringValue name)
        {
            this.languageType = typeof(Runtime.Language);
            this.s = s;
            this.name = name;
        }

        public override IMetaObject getSubject() { return this.s; }

        public IMetaObject getS() { return this.s; }
        public StringValue getName() { return this.name; }
        public StringValue getOldName() { return this.oldName; }

        public void setS(IMetaObject s) { this.s = s; }
        public void setName(StringValue name) { this.name = name; }
        public void setOldName(StringValue oldName) { this.oldName = oldName; }

        /// <summary>
        /// The visitor's overload for SpriteSetName receives this object.
        /// </summary>
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
