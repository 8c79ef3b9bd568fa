/*
 * Renders nodes of two tree models, evaluated values and expressions, as text by serving as a
 * visitor for both. print clears the shared buffer and hands itself to the node's accept. Each
 * visit method then appends its fragment to r and recurses into child nodes in place, so the
 * output follows the tree's left-to-right order. Because the buffer is an instance field, a print
 * call started during another would reset it.
 */
using Delta.LiveMM;
using Delta.LiveMM.Expression.Model;
using Delta.LiveMM.Eval.Model;

namespace Delta.LiveMM {
public class PrettyPrinter : Delta.LiveMM.Eval.Model.IVisitor, Delta.LiveMM.Expression.Model.IVisitor {
	public string print(object obj) {
		r = "";
		indent = 0;

        // An object implementing both node interfaces is visited twice and printed twice, while
        // one implementing neither yields an empty string.
        if (obj is Delta.LiveMM.Eval.Model.INode)
            ((Delta.LiveMM.Eval.Model.INode)obj).accept(this);

        if (obj is Delta.LiveMM.Expression.Model.INode)
            ((Delta.LiveMM.Expression.Model.INode)obj).accept(this);

        return r;
	}

    string r;
    int indent;

    /// <summary>
    /// Appends the symbol for op; Sub and Unm both give "-", so only the enclosing node form tells
    /// them apart, and any unlisted value appends "error".
    /// </summary>
    private void ToString(Operator op)
    {
        switch(op)
        {
            case Operator.Add:
                r = r + "+";
                break;
            case Operator.And:
                r = r + "&&";
                break;
            case Operator.Div:
                r = r + "/";
                break;
            case Operator.Eq:
                r = r + "==";
                break;
            case Operator.GEq:
                r = r + ">=";
                break;
            case Operator.GT:
                r = r + ">";
                break;
            case Operator.LEq:
                r = r + "<=";
                break;
            case Operator.LT:
                r = r + "<";
                break;
            case Operator.Mul:
                r = r + "*";
                break;
            case Operator.NEq:
                r = r + "!=";
                break;
            case Operator.Not:
                r = r + "!";
                break;
            case Operator.Or:
                r = r + "||";
                break;
            case Operator.Sub:
                r = r + "-";
                break;
            case Operator.Unm:
                r = r + "-";
                break;
            default:
                r = r + "error";
                break;
        }
    }

    private void appendSpaces()
    {
        for(int i = 0; i < indent; i++)
        {
            r = r + " ";
        }
    }

	public void visit(BoolVal op) { 
        if(op.val)
            r = r + "true";
        else
            r = r + "false";
    }

	public void visit(IntVal op) {
        r = r + op.getVal().ToString();
	}

	public void visit(NullVal op) { 
        r = r + "undefined";
    }

    public void visit(AllExp op) {
        r = r + "error";
    }

    /// <summary>
    /// No spaces or parentheses are added, so a BinExp of 1, Add and x prints "1+x"; grouping
    /// appears only where an OverrideExp wraps a subexpression.
    /// </summary>
    public void visit(BinExp op) { 
        op.getLhs().accept(this);
        ToString(op.getOpr());
        op.getRhs().accept(this);
    }

    public void visit(BoolExp op) {
        if(op.val)
            r = r + "true";
        else
            r = r + "false";
    }

    public void visit(VarExp op){
        r = r + op.getName();
    }

    public void visit(IntExp op){
        r = r + op.getVal().ToString();
    }

    public void visit(OverrideExp op){
        r = r + "(";
        if(op.getExp() != null)
            op.getExp().accept(this);
        r = r + ")";
    }

    /// <summary>
    /// A space follows the operator, so Not applied to true prints "! true"; a null operand leaves
    /// only the operator and the space.
    /// </summary>
    public void visit(UnExp op){
        ToString(op.getOpr());
        r = r + " ";
        if(op.getExp() != null)
            op.getExp().accept(this);
    }
}
}
