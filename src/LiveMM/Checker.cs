using Delta.LiveMM.Diagram.Model;
using Delta.LiveMM.Expression.Model;
using Delta.Model.BaseType;

namespace Delta.LiveMM {

    /// <summary>
    /// Types an expression against a program. A name is an Int when a node of that name exists,
    /// else a NotFoundTypeError; arithmetic takes and gives Int, comparisons give Bool, == and !=
    /// need equal types, and the logic operators take and give Bool. Any mismatch types as Error.
    /// Each check starts with an empty error list.
    /// </summary>
    public class Checker : Delta.LiveMM.Expression.Model.IVisitor {
        private List<TypeError> errors = new List<TypeError>();
        private Program program;
        private ExpT type;

        public ExpT check(Program program, Exp exp) {
            this.program = program;
            errors = new List<TypeError>();
            return typeOf(exp);
        }

        public List<TypeError> getErrors() {
            return errors;
        }

        private ExpT typeOf(Exp exp) {
            if (exp == null)
                return ExpT.Error;
            exp.accept(this);
            return type;
        }

        public void visit(AllExp exp) { type = ExpT.Int; }
        public void visit(BoolExp exp) { type = ExpT.Bool; }
        public void visit(IntExp exp) { type = ExpT.Int; }
        public void visit(OverrideExp exp) { type = typeOf(exp.exp); }

        public void visit(VarExp exp) {
            type = ExpT.Int;
            if (program == null || program.getNode(exp.name) == null) {
                errors.add(new NotFoundTypeError(exp));
                type = ExpT.Error;
            }
        }

        public void visit(UnExp exp) {
            ExpT t = typeOf(exp.exp);
            ExpT wanted = exp.opr == Operator.Not ? ExpT.Bool : ExpT.Int;
            type = t == wanted ? t : ExpT.Error;
        }

        public void visit(BinExp exp) {
            ExpT lhs = typeOf(exp.lhs);
            ExpT rhs = typeOf(exp.rhs);
            type = ExpT.Error;
            if (lhs == ExpT.Error || rhs == ExpT.Error)
                return;
            switch (exp.opr) {
                case Operator.Add: case Operator.Sub: case Operator.Mul: case Operator.Div:
                    if (lhs == ExpT.Int && rhs == ExpT.Int) type = ExpT.Int;
                    break;
                case Operator.LT: case Operator.LEq: case Operator.GT: case Operator.GEq:
                    if (lhs == ExpT.Int && rhs == ExpT.Int) type = ExpT.Bool;
                    break;
                case Operator.Eq: case Operator.NEq:
                    if (lhs == rhs) type = ExpT.Bool;
                    break;
                case Operator.And: case Operator.Or:
                    if (lhs == ExpT.Bool && rhs == ExpT.Bool) type = ExpT.Bool;
                    break;
            }
        }
    }
}
