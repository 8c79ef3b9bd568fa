/*
 * Records inserting a value at an index of the list reached through the inherited path; the index
 * and value are set once and exposed read-only.
 */
using Delta.Model.BaseType;

namespace Delta.Model.BaseOperation
{
    public class ListInsert : RelativeOperation
    {
        private readonly IntValue index;
        private readonly Value value;

        public ListInsert(Path path, IntValue index, Value value) : base(path)
        {
            this.index = index;
            this.value = value;
        }

        public IntValue getIndex()
        {
            return index;
        }

        public Value getValue()
        {
            return value;
        }
        
        /// <summary>
        /// Double dispatch: the visitor overload chosen is the one for ListInsert, so visitors need
        /// no type tests.
        /// </summary>
        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
