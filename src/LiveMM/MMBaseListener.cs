using System;
using Antlr4.Runtime.Misc;
using IErrorNode = Antlr4.Runtime.Tree.IErrorNode;
using ITerminalNode = Antlr4.Runtime.Tree.ITerminalNode;
using IToken = Antlr4.Runtime.IToken;
using ParserRuleContext = Antlr4.Runtime.ParserRuleContext;

namespace Delta.LiveMM {

/// <summary>
/// This class provides an empty implementation of <see cref="IMMListener"/>,
/// which can be extended to create a listener which only needs to handle a subset
/// of the available methods.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.7.2")]
[System.CLSCompliant(false)]
public class MMBaseListener : IMMListener {
	/// <summary>
	/// Enter a parse tree produced by <see cref="MMParser.program"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterProgram([NotNull] MMParser.ProgramContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="MMParser.program"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitProgram([NotNull] MMParser.ProgramContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="MMParser.sourceNode"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterSourceNode([NotNull] MMParser.SourceNodeContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="MMParser.sourceNode"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitSourceNode([NotNull] MMParser.SourceNodeContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="MMParser.drainNode"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterDrainNode([NotNull] MMParser.DrainNodeContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="MMParser.drainNode"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitDrainNode([NotNull] MMParser.DrainNodeContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="MMParser.poolNode"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterPoolNode([NotNull] MMParser.PoolNodeContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="MMParser.poolNode"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitPoolNode([NotNull] MMParser.PoolNodeContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="MMParser.converterNode"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterConverterNode([NotNull] MMParser.ConverterNodeContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="MMParser.converterNode"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitConverterNode([NotNull] MMParser.ConverterNodeContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="MMParser.stateEdge"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterStateEdge([NotNull] MMParser.StateEdgeContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="MMParser.stateEdge"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitStateEdge([NotNull] MMParser.StateEdgeContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="MMParser.flowEdge"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterFlowEdge([NotNull] MMParser.FlowEdgeContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="MMParser.flowEdge"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitFlowEdge([NotNull] MMParser.FlowEdgeContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="MMParser.whenEpsilon"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterWhenEpsilon([NotNull] MMParser.WhenEpsilonContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="MMParser.whenEpsilon"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitWhenEpsilon([NotNull] MMParser.WhenEpsilonContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="MMParser.whenPassive"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterWhenPassive([NotNull] MMParser.WhenPassiveContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="MMParser.whenPassive"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitWhenPassive([NotNull] MMParser.WhenPassiveContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="MMParser.whenAuto"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterWhenAuto([NotNull] MMParser.WhenAutoContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="MMParser.whenAuto"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitWhenAuto([NotNull] MMParser.WhenAutoContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="MMParser.whenUser"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterWhenUser([NotNull] MMParser.WhenUserContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="MMParser.whenUser"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitWhenUser([NotNull] MMParser.WhenUserContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="MMParser.whenStart"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterWhenStart([NotNull] MMParser.WhenStartContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="MMParser.whenStart"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitWhenStart([NotNull] MMParser.WhenStartContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="MMParser.actEpsilon"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterActEpsilon([NotNull] MMParser.ActEpsilonContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="MMParser.actEpsilon"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitActEpsilon([NotNull] MMParser.ActEpsilonContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="MMParser.actPull"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterActPull([NotNull] MMParser.ActPullContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="MMParser.actPull"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitActPull([NotNull] MMParser.ActPullContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="MMParser.actPush"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterActPush([NotNull] MMParser.ActPushContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="MMParser.actPush"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitActPush([NotNull] MMParser.ActPushContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="MMParser.howEpsilon"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterHowEpsilon([NotNull] MMParser.HowEpsilonContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="MMParser.howEpsilon"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitHowEpsilon([NotNull] MMParser.HowEpsilonContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="MMParser.howAny"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterHowAny([NotNull] MMParser.HowAnyContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="MMParser.howAny"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitHowAny([NotNull] MMParser.HowAnyContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="MMParser.howAll"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterHowAll([NotNull] MMParser.HowAllContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="MMParser.howAll"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitHowAll([NotNull] MMParser.HowAllContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="MMParser.at"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterAt([NotNull] MMParser.AtContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="MMParser.at"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitAt([NotNull] MMParser.AtContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="MMParser.max"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterMax([NotNull] MMParser.MaxContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="MMParser.max"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitMax([NotNull] MMParser.MaxContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>intValExp</c>
	/// labeled alternative in <see cref="MMParser.intExp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterIntValExp([NotNull] MMParser.IntValExpContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>intValExp</c>
	/// labeled alternative in <see cref="MMParser.intExp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitIntValExp([NotNull] MMParser.IntValExpContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>andExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterAndExp([NotNull] MMParser.AndExpContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>andExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitAndExp([NotNull] MMParser.AndExpContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>addExp</c>
	/// labeled alternative in <see cref="MMParser.intExp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterAddExp([NotNull] MMParser.AddExpContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>addExp</c>
	/// labeled alternative in <see cref="MMParser.intExp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitAddExp([NotNull] MMParser.AddExpContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>allValExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterAllValExp([NotNull] MMParser.AllValExpContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>allValExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitAllValExp([NotNull] MMParser.AllValExpContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>orExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterOrExp([NotNull] MMParser.OrExpContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>orExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitOrExp([NotNull] MMParser.OrExpContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>relExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterRelExp([NotNull] MMParser.RelExpContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>relExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitRelExp([NotNull] MMParser.RelExpContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>unmExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterUnmExp([NotNull] MMParser.UnmExpContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>unmExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitUnmExp([NotNull] MMParser.UnmExpContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>oneExp</c>
	/// labeled alternative in <see cref="MMParser.intExp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterOneExp([NotNull] MMParser.OneExpContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>oneExp</c>
	/// labeled alternative in <see cref="MMParser.intExp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitOneExp([NotNull] MMParser.OneExpContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>boolValExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterBoolValExp([NotNull] MMParser.BoolValExpContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>boolValExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitBoolValExp([NotNull] MMParser.BoolValExpContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>varExp</c>
	/// labeled alternative in <see cref="MMParser.intExp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterVarExp([NotNull] MMParser.VarExpContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>varExp</c>
	/// labeled alternative in <see cref="MMParser.intExp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitVarExp([NotNull] MMParser.VarExpContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>eqExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterEqExp([NotNull] MMParser.EqExpContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>eqExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitEqExp([NotNull] MMParser.EqExpContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>mulExp</c>
	/// labeled alternative in <see cref="MMParser.intExp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterMulExp([NotNull] MMParser.MulExpContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>mulExp</c>
	/// labeled alternative in <see cref="MMParser.intExp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitMulExp([NotNull] MMParser.MulExpContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>overrideExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterOverrideExp([NotNull] MMParser.OverrideExpContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>overrideExp</c>
	/// labeled alternative in <see cref="MMParser.exp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitOverrideExp([NotNull] MMParser.OverrideExpContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="MMParser.loc"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterLoc([NotNull] MMParser.LocContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="MMParser.loc"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitLoc([NotNull] MMParser.LocContext context) { }

	/// <inheritdoc/>
	/// <remarks>The default implementation does nothing.</remarks>
	public virtual void EnterEveryRule([NotNull] ParserRuleContext context) { }
	/// <inheritdoc/>
	/// <remarks>The default implementation does nothing.</remarks>
	public virtual void ExitEveryRule([NotNull] ParserRuleContext context) { }
	/// <inheritdoc/>
	/// <remarks>The default implementation does nothing.</remarks>
	public virtual void VisitTerminal([NotNull] ITerminalNode node) { }
	/// <inheritdoc/>
	/// <remarks>The default implementation does nothing.</remarks>
	public virtual void VisitErrorNode([NotNull] IErrorNode node) { }
}
} // namespace Delta.LiveMM
