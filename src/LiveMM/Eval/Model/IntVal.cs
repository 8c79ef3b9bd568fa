/*
 * Wraps one int as a value node that compares by content, so two IntVal instances holding the same
 * number are equal and hash alike, and passes itself to visitor.visit when accepted.
 */
using Delta.Model.BaseType;

namespace Delta.LiveMM.Eval.Model
{
    public class IntVal: Val {
        public int val = 0;

        public int getVal() {
            return val;
        }

        public void setVal(int val) {
            this.val= val;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                // The as-cast yields null for any other Val subtype, so an IntVal holding 1 never
                // equals a BoolVal.
                IntVal b = obj as IntVal;
                if (b != null)
                {
                    return Equals(b);
                }
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Hashing the int keeps equal instances in the same hash bucket.
            return (this.val).GetHashCode();
        }

        public bool Equals(IntVal other)
        {
            return other != null && this.val == other.val;
        }

        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }    
}
