/*
 * Wraps one bool as a value node that compares by content, so two BoolVal instances holding the
 * same flag are equal and hash alike, and passes itself to visitor.visit when accepted.
 */
using Delta.Model.BaseType;

namespace Delta.LiveMM.Eval.Model
{
    public class BoolVal: Val {
        public bool val = false;

        public bool getVal() {
            return val;
        }

        public void setVal(bool val) {
            this.val= val;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                // The as-cast yields null for any other Val subtype, so a BoolVal never equals an
                // IntVal or NullVal.
                BoolVal b = obj as BoolVal;
                if (b != null)
                {
                    return Equals(b);
                }
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Hashing the bool keeps equal instances in the same hash bucket.
            return (this.val).GetHashCode();
        }

        public bool Equals(BoolVal other)
        {
            return other != null && this.val == other.val;
        }

        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }    
}
