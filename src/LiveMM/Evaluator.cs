/*
 * Evaluates an expression tree by visiting it. eval stores the context; evaluate then resets the
 * shared val field to NullVal, dispatches, and returns whatever the visit left there. Because
 * nested evaluate calls overwrite val, each compound visit first evaluates its operands into
 * locals and only then writes its own result.
 */
using Delta.LiveMM.Eval.Model;
using Delta.LiveMM.Expression.Model;
using Delta.LiveMM.RTState.Model;

namespace Delta.LiveMM {

    /// <summary>
    /// Evaluates an expression in the pool values of an engine step. A name gives the value of the
    /// pool of that name; "all" asks for as much as there is. A name that is no pool, a division by
    /// zero or a mismatch of types gives NullVal.
    /// </summary>
    public class Evaluator : Delta.LiveMM.Expression.Model.IVisitor {
        private EvalContext context;
        private Val val;

        public Val eval(EvalContext context, Exp exp) {
            this.context = context;
            return evaluate(exp);
        }

        private Val evaluate(Exp exp) {
            val = new NullVal();
            exp?.accept(this);
            return val;
        }

        private static Val intVal(int v) { IntVal result = new IntVal(); result.val = v; return result; }
        private static Val boolVal(bool v) { BoolVal result = new BoolVal(); result.val = v; return result; }

        /// <summary>
        /// all evaluates to int.MaxValue, so all &gt; n is true for every other int n.
        /// </summary>
        public void visit(AllExp exp) { val = intVal(int.MaxValue); }
        public void visit(BoolExp exp) { val = boolVal(exp.val); }
        public void visit(IntExp exp) { val = intVal(exp.val); }
        public void visit(OverrideExp exp) { val = evaluate(exp.exp); }

        public void visit(VarExp exp) {
            // A null context gives null and so NullVal; otherwise the result is whatever getValue
            // returns for the looked-up node, and a null there also gives NullVal.
            int? value = context?.getValue(context.getProgram()?.getNode(exp.name));
            val = value.HasValue ? intVal(value.Value) : new NullVal();
        }

        public void visit(UnExp exp) {
            Val v = evaluate(exp.exp);
            // The operand type must match the operator: Unm needs IntVal and Not needs BoolVal, so
            // -true or !3 gives NullVal.
            if (exp.opr == Operator.Unm && v is IntVal i) val = intVal(-i.val);
            else if (exp.opr == Operator.Not && v is BoolVal b) val = boolVal(!b.val);
            else val = new NullVal();
        }

        public void visit(BinExp exp) {
            Val lhs = evaluate(exp.lhs);
            Val rhs = evaluate(exp.rhs);
            // NullVal stays when the operands are mixed, when either is NullVal, or when the
            // operator does not apply to their type, such as And on two ints.
            val = new NullVal();
            if (lhs is IntVal l && rhs is IntVal r) {
                switch (exp.opr) {
                    case Operator.Add: val = intVal(l.val + r.val); break;
                    case Operator.Sub: val = intVal(l.val - r.val); break;
                    case Operator.Mul: val = intVal(l.val * r.val); break;
                    // Division by zero leaves NullVal; otherwise C# integer division truncates
                    // toward zero, so 7 / -2 gives -3.
                    case Operator.Div: if (r.val != 0) val = intVal(l.val / r.val); break;
                    case Operator.LT: val = boolVal(l.val < r.val); break;
                    case Operator.LEq: val = boolVal(l.val <= r.val); break;
                    case Operator.GT: val = boolVal(l.val > r.val); break;
                    case Operator.GEq: val = boolVal(l.val >= r.val); break;
                    case Operator.Eq: val = boolVal(l.val == r.val); break;
                    case Operator.NEq: val = boolVal(l.val != r.val); break;
                }
            } else if (lhs is BoolVal a && rhs is BoolVal b) {
                switch (exp.opr) {
                    case Operator.And: val = boolVal(a.val && b.val); break;
                    case Operator.Or: val = boolVal(a.val || b.val); break;
                    case Operator.Eq: val = boolVal(a.val == b.val); break;
                    case Operator.NEq: val = boolVal(a.val != b.val); break;
                }
            }
        }
    }
}
