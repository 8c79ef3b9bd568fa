/*
 * Holds one name change as an Effect: the constructor records the object l, the new name and
 * Runtime.Language as the language type, while oldName stays null until setOldName stores it.
 * getSubject reports l.
 */
using Delta.Game.UI.Model;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Operation
{
    public class LabelSetName : Effect, IOperation
    {
        private IMetaObject l;
        private StringValue name;
        private StringValue oldName;
        public LabelSetName(IMetaObject l, StringValue name)
        {
            this.languageType = typeof(Runtime.Language);
            this.l = l;
            this.name = name;
        }

        public override IMetaObject getSubject() { return this.l; }

        public IMetaObject getL() { return this.l; }
        public StringValue getName() { return this.name; }
        public StringValue getOldName() { return this.oldName; }

        public void setL(IMetaObject l) { this.l = l; }
        public void setName(StringValue name) { this.name = name; }
        public void setOldName(StringValue oldName) { this.oldName = oldName; }

        /// <summary>
        /// Double dispatch: the visitor's visit overload for LabelSetName is the one that gets
        /// called.
        /// </summary>
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
