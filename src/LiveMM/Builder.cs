/*
 * Parses MM source with a fresh ANTLR lexer and parser on each call, and both report syntax errors
 * only by throwing ParserException. parseExp turns an exp tree into the expression model through
 * ExpBuilder; on a ParserException it writes a line to the error writer and returns null.
 * parseProgram instead walks the whole tree with the ScriptBuilder listener and lets exceptions
 * escape. ScriptBuilder keeps the when, act and how values chosen by Enter handlers until a node's
 * Exit handler reads them, and holds edge commands back until ExitProgram.
 */
using System;
using TextWriter = System.IO.TextWriter;
using Antlr4.Runtime;
using Antlr4.Runtime.Misc;
using Delta.LiveMM.Expression.Model;
using Delta.Model.BaseType;
using Delta.Model.QualifiedName;
using Delta.REPL.Operation;
using Delta.Runtime;

namespace Delta.LiveMM
{
    /// <summary>
    /// Reads the MM text: an edge's expression, a node's name, or a whole program, which becomes
    /// the REPL script that creates the program and each element in it.
    /// </summary>
    public class Builder
    {
        private readonly TextWriter output;
        /// <summary>
        /// Receives the Syntax Error lines that parseExp writes before it returns null.
        /// </summary>
        private readonly TextWriter error;

        public Builder(TextWriter output, TextWriter error)
        {
            this.output = output;
            this.error = error;
        }

        /// <summary>
        /// Throws a ParserException at the first syntax error.
        /// </summary>
        private class ErrorListener : IAntlrErrorListener<IToken>, IAntlrErrorListener<int>
        {
            /// <summary>
            /// ANTLR gives a 0-based charPositionInLine; adding 1 makes the Location column
            /// 1-based, so an error at the first character of a line reports column 1.
            /// </summary>
            public void SyntaxError(TextWriter output, IRecognizer recognizer, IToken offendingSymbol, int line, int charPositionInLine, string msg, RecognitionException e)
            {
                throw new ParserException(new Location(line, charPositionInLine + 1), msg);
            }

            /// <summary>
            /// The int-symbol overload serves the lexer, so a character the lexer rejects also ends
            /// the parse with the same exception.
            /// </summary>
            public void SyntaxError(TextWriter output, IRecognizer recognizer, int offendingSymbol, int line, int charPositionInLine, string msg, RecognitionException e)
            {
                throw new ParserException(new Location(line, charPositionInLine + 1), msg);
            }
        }

        private static MMParser parser(string text)
        {
            MMLexer lexer = new MMLexer(new AntlrInputStream(text));
            // Removing the default listeners means no ANTLR message is printed to the console;
            // every error arrives as a ParserException from ErrorListener.
            lexer.RemoveErrorListeners();
            lexer.AddErrorListener(new ErrorListener());
            MMParser parser = new MMParser(new CommonTokenStream(lexer));
            parser.RemoveErrorListeners();
            parser.AddErrorListener(new ErrorListener());
            return parser;
        }

        /// <summary>
        /// The expression the whole text forms, or null after writing the syntax error.
        /// </summary>
        public Exp parseExp(string text)
        {
            try
            {
                MMParser p = parser(text);
                // p.exp() may stop before the end of the text, so the current token is checked.
                // For "a b" the parser builds a from the first token and halts at b, which is then
                // reported as extraneous input 'b'.
                MMParser.ExpContext tree = p.exp();
                if (p.CurrentToken.Type != TokenConstants.EOF)
                    throw new ParserException(new Location(p.CurrentToken.Line, p.CurrentToken.Column + 1), "extraneous input '" + p.CurrentToken.Text + "'");
                return new ExpBuilder().Visit(tree);
            }
            catch (ParserException pe)
            {
                // The whole input is echoed in quotes after the message so the reader sees which
                // string failed.
                error.WriteLine("Syntax Error: " + pe.Message + " in '" + text + "'");
                return null;
            }
        }

        /// <summary>
        /// The name when the text is exactly one identifier that is no keyword, else null.
        /// </summary>
        public VarExp parseIdentifier(string text)
        {
            // The as cast yields null both when parseExp failed and when the text parsed to
            // another kind of expression, such as a+1 giving a BinExp.
            return parseExp(text) as VarExp;
        }

        /// <summary>
        /// The script that creates the program the text describes: the program, then each node
        /// with its location, when, act, how and pool amounts, then each edge with its
        /// expression.
        /// </summary>
        public System.Collections.Generic.List<ICommand> parseProgram(string text)
        {
            // There is no try here, so a syntax error, a duplicate node name or an unknown edge
            // endpoint reaches the caller as ParserException.
            MMParser p = parser(text);
            ScriptBuilder script = new ScriptBuilder();
            Antlr4.Runtime.Tree.ParseTreeWalker.Default.Walk(script, p.program());
            return script.getCommands();
        }

        /// <summary>
        /// Builds the expression model from an exp parse tree.
        /// </summary>
        private class ExpBuilder : MMBaseVisitor<Exp>
        {
            /// <summary>
            /// Maps the operator's token text to the model's Operator; text outside the twelve
            /// listed gives Operator.Error instead of throwing.
            /// </summary>
            private static Operator op(string text)
            {
                switch (text)
                {
                    case "*": return Operator.Mul;
                    case "/": return Operator.Div;
                    case "+": return Operator.Add;
                    case "-": return Operator.Sub;
                    case "<": return Operator.LT;
                    case "<=": return Operator.LEq;
                    case ">": return Operator.GT;
                    case ">=": return Operator.GEq;
                    case "==": return Operator.Eq;
                    case "!=": return Operator.NEq;
                    case "&&": return Operator.And;
                    case "||": return Operator.Or;
                    default: return Operator.Error;
                }
            }

            private static IntExp intExp(int val)
            {
                IntExp exp = new IntExp();
                exp.val = val;
                return exp;
            }

            private Exp binExp(MMParser.ExpContext lhs, string opr, MMParser.ExpContext rhs)
            {
                BinExp exp = new BinExp();
                exp.lhs = Visit(lhs);
                exp.opr = op(opr);
                exp.rhs = Visit(rhs);
                return exp;
            }

            /// <summary>
            /// A literal too large for int makes int.Parse throw OverflowException; parseExp
            /// catches only ParserException, so this one reaches the caller.
            /// </summary>
            public override Exp VisitIntValExp([NotNull] MMParser.IntValExpContext context) { return intExp(int.Parse(context.GetText())); }
            public override Exp VisitAllValExp([NotNull] MMParser.AllValExpContext context) { return new AllExp(); }

            /// <summary>
            /// "*", the expression of a trigger edge, reads as 1*1.
            /// </summary>
            public override Exp VisitOneExp([NotNull] MMParser.OneExpContext context)
            {
                BinExp exp = new BinExp();
                exp.lhs = intExp(1);
                exp.opr = Operator.Mul;
                exp.rhs = intExp(1);
                return exp;
            }

            public override Exp VisitBoolValExp([NotNull] MMParser.BoolValExpContext context)
            {
                BoolExp exp = new BoolExp();
                // Only the exact text true gives true; any other boolean literal text gives false.
                exp.val = context.GetText() == "true";
                return exp;
            }

            public override Exp VisitVarExp([NotNull] MMParser.VarExpContext context)
            {
                VarExp exp = new VarExp();
                exp.name = context.GetText();
                return exp;
            }

            public override Exp VisitOverrideExp([NotNull] MMParser.OverrideExpContext context)
            {
                OverrideExp exp = new OverrideExp();
                exp.exp = Visit(context.exp());
                return exp;
            }

            public override Exp VisitUnmExp([NotNull] MMParser.UnmExpContext context)
            {
                UnExp exp = new UnExp();
                // Only ! becomes Not; every other prefix operator token becomes unary minus Unm.
                exp.opr = context.op.Text == "!" ? Operator.Not : Operator.Unm;
                exp.exp = Visit(context.exp());
                return exp;
            }

            public override Exp VisitMulExp([NotNull] MMParser.MulExpContext context) { return binExp(context.exp(0), context.op.Text, context.exp(1)); }
            public override Exp VisitAddExp([NotNull] MMParser.AddExpContext context) { return binExp(context.exp(0), context.op.Text, context.exp(1)); }
            public override Exp VisitRelExp([NotNull] MMParser.RelExpContext context) { return binExp(context.exp(0), context.op.Text, context.exp(1)); }
            public override Exp VisitEqExp([NotNull] MMParser.EqExpContext context) { return binExp(context.exp(0), context.op.Text, context.exp(1)); }
            /// <summary>
            /// And and Or pass fixed operator text instead of context.op.Text, so op maps them to
            /// And and Or however the token is spelled.
            /// </summary>
            public override Exp VisitAndExp([NotNull] MMParser.AndExpContext context) { return binExp(context.exp(0), "&&", context.exp(1)); }
            public override Exp VisitOrExp([NotNull] MMParser.OrExpContext context) { return binExp(context.exp(0), "||", context.exp(1)); }
        }

        /// <summary>
        /// Turns the program's parse tree into REPL commands. The variables are named after the
        /// kind and name of what they hold, so they cannot clash. Nodes are emitted as they are
        /// read, edges once every node exists.
        /// </summary>
        private class ScriptBuilder : MMBaseListener
        {
            /// <summary>
            /// Variable name shared by every command that refers to the program, from ProgramCreate
            /// through each NodeCreate and EdgeCreate.
            /// </summary>
            private const string ProgramVar = "program";
            /// <summary>
            /// Commands in the order they run: program creation, then each node's commands in the
            /// order the node rules close, then the edges.
            /// </summary>
            private readonly System.Collections.Generic.List<ICommand> commands = new System.Collections.Generic.List<ICommand>();
            /// <summary>
            /// Edge commands wait here until ExitProgram appends them to commands.
            /// </summary>
            private readonly System.Collections.Generic.List<ICommand> edges = new System.Collections.Generic.List<ICommand>();
            /// <summary>
            /// Every node name read so far, used to reject duplicates and to resolve edge
            /// endpoints.
            /// </summary>
            private readonly System.Collections.Generic.HashSet<string> nodes = new System.Collections.Generic.HashSet<string>();
            /// <summary>
            /// Set by the most recent When, Act and How Enter handler and read when a node's Exit
            /// handler runs; before any such handler runs they hold the enum defaults.
            /// </summary>
            private When when;
            private Act act;
            private How how;

            public System.Collections.Generic.List<ICommand> getCommands()
            {
                return commands;
            }

            private static Location location(ParserRuleContext context)
            {
                // The Start token's column is 0-based, so 1 is added to match the error listener's
                // 1-based columns.
                return new Location(context.Start.Line, context.Start.Column + 1);
            }

            private static Path var(string name)
            {
                return new Path(new Field(name));
            }

            private static void add(System.Collections.Generic.List<ICommand> list, ICommand command, ParserRuleContext context)
            {
                command.setLocation(location(context));
                list.Add(command);
            }

            private void call(System.Collections.Generic.List<ICommand> list, ParserRuleContext context, string eventName, params Value[] arguments)
            {
                List<Value> args = new List<Value>();
                args.AddRange(arguments);
                add(list, new Call(new Field(eventName), args), context);
            }

            public override void EnterProgram([NotNull] MMParser.ProgramContext context)
            {
                // Runs on entering the program rule, before any node rule, so the program variable
                // exists before the first NodeCreate names it.
                add(commands, new Declaration(new Field(ProgramVar)), context);
                call(commands, context, "ProgramCreate", var(ProgramVar));
            }

            public override void ExitProgram([NotNull] MMParser.ProgramContext context)
            {
                // Appending edges only now places every edge command after all node commands in
                // the script.
                commands.AddRange(edges);
            }

            /// <summary>
            /// An absent clause (the Epsilon alternatives) gives the same value as its explicit
            /// default: Passive for when, Pull for act, Any for how.
            /// </summary>
            public override void EnterWhenEpsilon([NotNull] MMParser.WhenEpsilonContext context) { when = When.Passive; }
            public override void EnterWhenPassive([NotNull] MMParser.WhenPassiveContext context) { when = When.Passive; }
            public override void EnterWhenAuto([NotNull] MMParser.WhenAutoContext context) { when = When.Auto; }
            public override void EnterWhenUser([NotNull] MMParser.WhenUserContext context) { when = When.User; }
            public override void EnterWhenStart([NotNull] MMParser.WhenStartContext context) { when = When.Start; }
            public override void EnterActEpsilon([NotNull] MMParser.ActEpsilonContext context) { act = Act.Pull; }
            public override void EnterActPull([NotNull] MMParser.ActPullContext context) { act = Act.Pull; }
            public override void EnterActPush([NotNull] MMParser.ActPushContext context) { act = Act.Push; }
            public override void EnterHowEpsilon([NotNull] MMParser.HowEpsilonContext context) { how = How.Any; }
            public override void EnterHowAny([NotNull] MMParser.HowAnyContext context) { how = How.Any; }
            public override void EnterHowAll([NotNull] MMParser.HowAllContext context) { how = How.All; }

            private void node(ParserRuleContext context, NodeT type, bool invisible, string name, MMParser.LocContext loc)
            {
                // HashSet.Add returns false for a name already present, so two nodes of any kinds
                // with one name raise Duplicate name.
                if (!nodes.Add(name))
                    throw new ParserException(location(context), "Duplicate name " + name);
                string n = "node " + name;
                add(commands, new Declaration(new Field(n)), context);
                // The arguments are, in order: the node variable, the program, the node type, the
                // name and the visibility, which is true unless INVISIBLE was written.
                call(commands, context, "NodeCreate", var(n), var(ProgramVar), Patcher.encode(type), Patcher.encode(name), Patcher.encode(!invisible));
                if (loc != null)
                    call(commands, loc, "NodeSetLocation", var(n), Patcher.encode(coordinate(loc, 0)), Patcher.encode(coordinate(loc, 1)));
                // These emit whatever when, act and how the last Enter handlers stored.
                call(commands, context, "NodeSetWhen", var(n), Patcher.encode(when));
                call(commands, context, "NodeSetAct", var(n), Patcher.encode(act));
                call(commands, context, "NodeSetHow", var(n), Patcher.encode(how));
            }

            /// <summary>
            /// The x (0) or y (1) of a location, with its minus sign.
            /// </summary>
            private static int coordinate(MMParser.LocContext loc, int index)
            {
                // Reads the digits of the INT at index, without any sign.
                int value = int.Parse(loc.INT(index).GetText());
                // The sign is looked for just before the number: for x the child at position 2,
                // for y the child immediately before the second INT.
                Antlr4.Runtime.Tree.IParseTree before = loc.GetChild(index == 0 ? 2 : loc.children.IndexOf(loc.INT(1)) - 1);
                // Example: if the child before the y digits 4 is "-", the result is -4; otherwise
                // it stays 4.
                return before.GetText() == "-" ? -value : value;
            }

            public override void ExitSourceNode([NotNull] MMParser.SourceNodeContext context)
            {
                node(context, NodeT.Source, context.INVISIBLE() != null, context.ID().GetText(), context.loc());
            }

            public override void ExitDrainNode([NotNull] MMParser.DrainNodeContext context)
            {
                node(context, NodeT.Drain, context.INVISIBLE() != null, context.ID().GetText(), context.loc());
            }

            public override void ExitConverterNode([NotNull] MMParser.ConverterNodeContext context)
            {
                node(context, NodeT.Converter, context.INVISIBLE() != null, context.ID().GetText(), context.loc());
            }

            public override void ExitPoolNode([NotNull] MMParser.PoolNodeContext context)
            {
                string name = context.ID().GetText();
                node(context, NodeT.Pool, context.INVISIBLE() != null, name, context.loc());
                // A pool with neither at nor max emits no behavior commands at all.
                if (context.at() == null && context.max() == null)
                    return;
                // The behavior variable is declared and then assigned a path built from the node
                // variable, with its name's field set to behavior.
                string b = "behavior " + name;
                add(commands, new Declaration(new Field(b)), context);
                Path behavior = var("node " + name);
                behavior.getName().setName(new Field("behavior"));
                add(commands, new Assignment(new Field(b), behavior), context);
                if (context.at() != null)
                    call(commands, context.at(), "PoolBehaviorSetAt", var(b), Patcher.encode(int.Parse(context.at().INT().GetText())));
                if (context.max() != null)
                    call(commands, context.max(), "PoolBehaviorSetMax", var(b), Patcher.encode(int.Parse(context.max().INT().GetText())));
            }

            /// <summary>
            /// Flow and condition edges print a converter's own name for its auxiliary nodes, and
            /// trigger edges the auxiliary node's name; both lead to the converter node.
            /// </summary>
            private Path endpoint(Antlr4.Runtime.Tree.ITerminalNode id)
            {
                string name = id.GetText();
                // The exact name wins. Only if it is unknown are all occurrences of _source and
                // _drain removed, so conv_source resolves to conv when conv is a node and
                // conv_source is not.
                if (!nodes.Contains(name))
                    name = name.Replace("_source", "").Replace("_drain", "");
                // Endpoints are checked against the nodes already read, so an edge whose node has
                // not yet been read also fails with Unknown node, reported at the endpoint token
                // with the name as written.
                if (!nodes.Contains(name))
                    throw new ParserException(new Location(id.Symbol.Line, id.Symbol.Column + 1), "Unknown node " + id.GetText());
                return var("node " + name);
            }

            private void edge(ParserRuleContext context, bool invisible, Antlr4.Runtime.Tree.ITerminalNode[] ids, MMParser.ExpContext exp)
            {
                // ids[0] names the edge, and ids[1] and ids[2] give the two endpoints in the order
                // EdgeCreate receives them.
                string e = "edge " + ids[0].GetText();
                add(edges, new Declaration(new Field(e)), context);
                call(edges, context, "EdgeCreate", var(e), var(ProgramVar), Patcher.encode(ids[0].GetText()), endpoint(ids[1]), endpoint(ids[2]), Patcher.encode(!invisible));
                // Takes the raw input characters from the first to the last token of the
                // expression, so spaces and anything on hidden channels stay as written, unlike
                // GetText on the context.
                string text = exp.Start.InputStream.GetText(new Interval(exp.Start.StartIndex, exp.Stop.StopIndex));
                call(edges, exp, "EdgeSetExpression", var(e), Patcher.encode(text));
            }

            public override void ExitStateEdge([NotNull] MMParser.StateEdgeContext context)
            {
                edge(context, context.INVISIBLE() != null, context.ID(), context.exp());
            }

            public override void ExitFlowEdge([NotNull] MMParser.FlowEdgeContext context)
            {
                edge(context, context.INVISIBLE() != null, context.ID(), context.exp());
            }
        }
    }
}
