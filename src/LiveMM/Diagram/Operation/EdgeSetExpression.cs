/*
 * Represents an Effect operation that pairs a model reference e with a StringValue expression and
 * an oldExpression slot. e is the reported subject, every field has a getter and a setter, and
 * accept dispatches to the visit overload this file adds to the partial IVisitor.
 */
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation {

	public partial interface IVisitor {
        void visit(EdgeSetExpression operation);
    }
    public class EdgeSetExpression : Effect, IOperation {
        private IMetaObject e;
        private StringValue expression;
        /// <summary>
        /// The constructor takes only e and expression, so this keeps its default until
        /// setOldExpression stores a value.
        /// </summary>
        private StringValue oldExpression;
        public EdgeSetExpression(IMetaObject e, StringValue expression) {
            this.languageType = typeof(Language);
            this.e = e;
            this.expression = expression;
        }
        public override IMetaObject getSubject() {
            return e;
        }
        public IMetaObject getE() {
            return e;
        }
        public StringValue getExpression() {
            return expression;
        }
        public StringValue getOldExpression() {
            return oldExpression;
        }
        public void setE(IMetaObject e) {
            this.e = e;
        }
        public void setExpression(StringValue expression) {
            this.expression = expression;
        }
        public void setOldExpression(StringValue oldExpression) {
            this.oldExpression = oldExpression;
        }
        /// <summary>
        /// The static type of this selects visit(EdgeSetExpression) among the visitor's overloads.
        /// </summary>
        public void accept(IVisitor visitor) {
            visitor.visit(this);
        }
    }

}
