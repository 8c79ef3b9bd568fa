/*
 * Represents an absent value that carries no state, so every NullVal equals every other NullVal
 * and all share hash code 0.
 */
using Delta.Model.BaseType;

namespace Delta.LiveMM.Eval.Model
{
    public class NullVal: Val {
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                // Objects of any other type fall through to false.
                NullVal b = obj as NullVal;
                if (b != null)
                {
                    return Equals(b);
                }
            }
            return false;
        }

        public override int GetHashCode()
        {
            // A constant hash matches the rule that all instances are equal.
            return 0;
        }

        public bool Equals(NullVal other)
        {
            return true;
        }

        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }    
}
