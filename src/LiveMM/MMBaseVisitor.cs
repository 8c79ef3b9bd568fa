using System;
using Antlr4.Runtime.Misc;
using ITerminalNode = Antlr4.Runtime.Tree.ITerminalNode;

namespace Delta.LiveMM {

/// <summary>
/// This class provides an empty implementation of <see cref="IMMVisitor{Result}"/>,
/// which can be extended to create a visitor which only needs to handle a subset
/// of the available methods.
/// </summary>
/// <typeparam name="Result">The return type of the visit operation.</typeparam>
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.7.2")]
[System.CLSCompliant(false)]
public class MMBaseVisitor<Result> : Antlr4.Runtime.Tree.AbstractParseTreeVisitor<Result>, IMMVisitor<Result> {
	/// <summary>
	/// Visit a parse tree produced by <see cref="MMParser.program"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitProgram([NotNull] MMParser.ProgramContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by <see cref="MMParser.sourceNode"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitSourceNode([NotNull] MMParser.SourceNodeContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by <see cref="MMParser.drainNode"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitDrainNode([NotNull] MMParser.DrainNodeContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by <see cref="MMParser.poolNode"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitPoolNode([NotNull] MMParser.PoolNodeContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by <see cref="MMParser.converterNode"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitConverterNode([NotNull] MMParser.ConverterNodeContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by <see cref="MMParser.stateEdge"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitStateEdge([NotNull] MMParser.StateEdgeContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by <see cref="MMParser.flowEdge"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitFlowEdge([NotNull] MMParser.FlowEdgeContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by <see cref="MMParser.whenEpsilon"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitWhenEpsilon([NotNull] MMParser.WhenEpsilonContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by <see cref="MMParser.whenPassive"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitWhenPassive([NotNull] MMParser.WhenPassiveContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by <see cref="MMParser.whenAuto"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitWhenAuto([NotNull] MMParser.WhenAutoContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by <see cref="MMParser.whenUser"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitWhenUser([NotNull] MMParser.WhenUserContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by <see cref="MMParser.whenStart"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitWhenStart([NotNull] MMParser.WhenStartContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by <see cref="MMParser.actEpsilon"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitActEpsilon([NotNull] MMParser.ActEpsilonContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by <see cref="MMParser.actPull"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitActPull([NotNull] MMParser.ActPullContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by <see cref="MMParser.actPush"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitActPush([NotNull] MMParser.ActPushContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by <see cref="MMParser.howEpsilon"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitHowEpsilon([NotNull] MMParser.HowEpsilonContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by <see cref="MMParser.howAny"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitHowAny([NotNull] MMParser.HowAnyContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by <see cref="MMParser.howAll"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitHowAll([NotNull] MMParser.HowAllContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by <see cref="MMParser.at"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitAt([NotNull] MMParser.AtContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by <see cref="MMParser.max"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitMax([NotNull] MMParser.MaxContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by the <c>intValExp</c>
	/// labeled alternative in <see cref="MMParser.intExp"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitIntValExp([NotNull] MMParser.IntValExpContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by the <c>andExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitAndExp([NotNull] MMParser.AndExpContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by the <c>addExp</c>
	/// labeled alternative in <see cref="MMParser.intExp"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitAddExp([NotNull] MMParser.AddExpContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by the <c>allValExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitAllValExp([NotNull] MMParser.AllValExpContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by the <c>orExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitOrExp([NotNull] MMParser.OrExpContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by the <c>relExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitRelExp([NotNull] MMParser.RelExpContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by the <c>unmExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitUnmExp([NotNull] MMParser.UnmExpContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by the <c>oneExp</c>
	/// labeled alternative in <see cref="MMParser.intExp"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitOneExp([NotNull] MMParser.OneExpContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by the <c>boolValExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitBoolValExp([NotNull] MMParser.BoolValExpContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by the <c>varExp</c>
	/// labeled alternative in <see cref="MMParser.intExp"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitVarExp([NotNull] MMParser.VarExpContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by the <c>eqExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitEqExp([NotNull] MMParser.EqExpContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by the <c>mulExp</c>
	/// labeled alternative in <see cref="MMParser.intExp"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitMulExp([NotNull] MMParser.MulExpContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by the <c>overrideExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitOverrideExp([NotNull] MMParser.OverrideExpContext context) { return VisitChildren(context); }
	/// <summary>
	/// Visit a parse tree produced by <see cref="MMParser.loc"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitLoc([NotNull] MMParser.LocContext context) { return VisitChildren(context); }
}
} // namespace Delta.LiveMM
