/*
 * Holds one text change as an Effect: the constructor records the object l, the new text and
 * Runtime.Language as the language type. oldText is not set there and stays null until setOldText
 * is called. getSubject returns l.
 */
using Delta.Game.UI.Model;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Operation
{
    public class LabelSetText : Effect, IOperation
    {
        private IMetaObject l;
        private StringValue text;
        private StringValue oldText;
        public LabelSetText(IMetaObject l, StringValue text)
        {
            this.languageType = typeof(Runtime.Language);
            this.l = l;
            this.text = text;
        }

        public override IMetaObject getSubject() { return this.l; }

        public IMetaObject getL() { return this.l; }
        public StringValue getText() { return this.text; }
        public StringValue getOldText() { return this.oldText; }

        public void setL(IMetaObject l) { this.l = l; }
        public void setText(StringValue text) { this.text = text; }
        public void setOldText(StringValue oldText) { this.oldText = oldText; }

        /// <summary>
        /// Passes this to the visitor, whose LabelSetText overload is chosen by the static type of
        /// this.
        /// </summary>
        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
