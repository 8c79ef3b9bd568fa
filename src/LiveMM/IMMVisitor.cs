using Antlr4.Runtime.Misc;

namespace Delta.LiveMM
{
    [System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.7.2")]
    [System.CLSCompliant(false)]
    public interface IMMVisitor<Result> : Antlr4.Runtime.Tree.IParseTreeVisitor<Result> {
        
        /// <summary>
        /// Visit a parse tree produced by <see cref="MMParser.program"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitProgram([NotNull] MMParser.ProgramContext context);
        
        /// <summary>
        /// Visit a parse tree produced by <see cref="MMParser.sourceNode"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitSourceNode([NotNull] MMParser.SourceNodeContext context);
        
        /// <summary>
        /// Visit a parse tree produced by <see cref="MMParser.drainNode"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitDrainNode([NotNull] MMParser.DrainNodeContext context);
        
        /// <summary>
        /// Visit a parse tree produced by <see cref="MMParser.poolNode"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitPoolNode([NotNull] MMParser.PoolNodeContext context);
        
        /// <summary>
        /// Visit a parse tree produced by <see cref="MMParser.converterNode"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitConverterNode([NotNull] MMParser.ConverterNodeContext context);
        
        /// <summary>
        /// Visit a parse tree produced by <see cref="MMParser.stateEdge"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitStateEdge([NotNull] MMParser.StateEdgeContext context);
        
        /// <summary>
        /// Visit a parse tree produced by <see cref="MMParser.flowEdge"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitFlowEdge([NotNull] MMParser.FlowEdgeContext context);
        
        /// <summary>
        /// Visit a parse tree produced by <see cref="MMParser.whenEpsilon"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitWhenEpsilon([NotNull] MMParser.WhenEpsilonContext context);
        
        /// <summary>
        /// Visit a parse tree produced by <see cref="MMParser.whenPassive"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitWhenPassive([NotNull] MMParser.WhenPassiveContext context);
        
        /// <summary>
        /// Visit a parse tree produced by <see cref="MMParser.whenAuto"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitWhenAuto([NotNull] MMParser.WhenAutoContext context);
        
        /// <summary>
        /// Visit a parse tree produced by <see cref="MMParser.whenUser"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitWhenUser([NotNull] MMParser.WhenUserContext context);
        
        /// <summary>
        /// Visit a parse tree produced by <see cref="MMParser.whenStart"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitWhenStart([NotNull] MMParser.WhenStartContext context);

        /// <summary>
        /// Visit a parse tree produced by the <see cref="MMParser.actEpsilon"/>
        /// labeled alternative in <see cref="MMParser.act"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitActEpsilon([NotNull] MMParser.ActEpsilonContext context);

        /// <summary>
        /// Visit a parse tree produced by the <see cref="MMParser.actPull"/>
        /// labeled alternative in <see cref="MMParser.act"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitActPull([NotNull] MMParser.ActPullContext context);

        /// <summary>
        /// Visit a parse tree produced by the <see cref="MMParser.actPush"/>
        /// labeled alternative in <see cref="MMParser.act"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitActPush([NotNull] MMParser.ActPushContext context);

        /// <summary>
        /// Visit a parse tree produced by the <see cref="MMParser.howEpsilon"/>
        /// labeled alternative in <see cref="MMParser.how"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitHowEpsilon([NotNull] MMParser.HowEpsilonContext context);

        /// <summary>
        /// Visit a parse tree produced by the <see cref="MMParser.howAny"/>
        /// labeled alternative in <see cref="MMParser.how"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitHowAny([NotNull] MMParser.HowAnyContext context);

        /// <summary>
        /// Visit a parse tree produced by the <see cref="MMParser.howAll"/>
        /// labeled alternative in <see cref="MMParser.how"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitHowAll([NotNull] MMParser.HowAllContext context);
              
        /// <summary>
        /// Visit a parse tree produced by <see cref="MMParser.at"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>        
        Result VisitAt([NotNull] MMParser.AtContext context);
       
        /// <summary>
        /// Visit a parse tree produced by <see cref="MMParser.max"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitMax([NotNull] MMParser.MaxContext context);
        
        /// <summary>
        /// Visit a parse tree produced by the <see cref="MMParser.intValExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitIntValExp([NotNull] MMParser.IntValExpContext context);

        /// <summary>
        /// Visit a parse tree produced by the <see cref="MMParser.andExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitAndExp([NotNull] MMParser.AndExpContext context);

        /// <summary>
        /// Visit a parse tree produced by the <see cref="MMParser.addExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitAddExp([NotNull] MMParser.AddExpContext context);

        /// <summary>
        /// Visit a parse tree produced by the <see cref="MMParser.allValExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitAllValExp([NotNull] MMParser.AllValExpContext context);

        /// <summary>
        /// Visit a parse tree produced by the <see cref="MMParser.orExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitOrExp([NotNull] MMParser.OrExpContext context);

        /// <summary>
        /// Visit a parse tree produced by the <see cref="MMParser.relExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitRelExp([NotNull] MMParser.RelExpContext context);

        /// <summary>
        /// Visit a parse tree produced by the <see cref="MMParser.unmExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitUnmExp([NotNull] MMParser.UnmExpContext context);

        /// <summary>
        /// Visit a parse tree produced by the <see cref="MMParser.oneExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitOneExp([NotNull] MMParser.OneExpContext context);

        /// <summary>
        /// Visit a parse tree produced by the <see cref="MMParser.boolValExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitBoolValExp([NotNull] MMParser.BoolValExpContext context);

        /// <summary>
        /// Visit a parse tree produced by the <see cref="MMParser.varExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitVarExp([NotNull] MMParser.VarExpContext context);

        /// <summary>
        /// Visit a parse tree produced by the <see cref="MMParser.eqExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitEqExp([NotNull] MMParser.EqExpContext context);

        /// <summary>
        /// Visit a parse tree produced by the <see cref="MMParser.mulExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitMulExp([NotNull] MMParser.MulExpContext context);

        /// <summary>
        /// Visit a parse tree produced by the <see cref="MMParser.overrideExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitOverrideExp([NotNull] MMParser.OverrideExpContext context);
        
        /// <summary>
        /// Visit a parse tree produced by <see cref="MMParser.loc"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        /// <return>The visitor result.</return>
        Result VisitLoc([NotNull] MMParser.LocContext context);
    }
}
