using System;
using Antlr4.Runtime.Misc;

using Delta.LiveMM.Diagram.Interface;
using Delta.LiveMM.Diagram.Model;
using Delta.LiveMM.Expression.Model;
using Edge = Delta.LiveMM.Diagram.Model.Edge;
using Node = Delta.LiveMM.Diagram.Model.Node;
using Language = Delta.LiveMM.Diagram.Runtime.Language;
using Program = Delta.LiveMM.Diagram.Model.Program;

namespace Delta.LiveMM
{
 
    [System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.7.2")]
    [System.CLSCompliant(false)]
    public interface IMMListener : Antlr4.Runtime.Tree.IParseTreeListener {
        
        /// <summary>
        /// Enter a parse tree produced by <see cref="MMParser.program"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterProgram([NotNull] MMParser.ProgramContext context);
        /// <summary>
        /// Exit a parse tree produced by <see cref="MMParser.program"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitProgram([NotNull] MMParser.ProgramContext context);
        
        /// <summary>
        /// Enter a parse tree produced by <see cref="MMParser.sourceNode"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterSourceNode([NotNull] MMParser.SourceNodeContext context);
        /// <summary>
        /// Exit a parse tree produced by <see cref="MMParser.sourceNode"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitSourceNode([NotNull] MMParser.SourceNodeContext context);
        
        /// <summary>
        /// Enter a parse tree produced by <see cref="MMParser.drainNode"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterDrainNode([NotNull] MMParser.DrainNodeContext context);
        /// <summary>
        /// Exit a parse tree produced by <see cref="MMParser.drainNode"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitDrainNode([NotNull] MMParser.DrainNodeContext context);
        
        /// <summary>
        /// Enter a parse tree produced by <see cref="MMParser.poolNode"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterPoolNode([NotNull] MMParser.PoolNodeContext context);
        /// <summary>
        /// Exit a parse tree produced by <see cref="MMParser.poolNode"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitPoolNode([NotNull] MMParser.PoolNodeContext context);
        
        /// <summary>
        /// Enter a parse tree produced by <see cref="MMParser.converterNode"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterConverterNode([NotNull] MMParser.ConverterNodeContext context);
        /// <summary>
        /// Exit a parse tree produced by <see cref="MMParser.converterNode"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitConverterNode([NotNull] MMParser.ConverterNodeContext context);
        
        /// <summary>
        /// Enter a parse tree produced by <see cref="MMParser.stateEdge"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterStateEdge([NotNull] MMParser.StateEdgeContext context);
        /// <summary>
        /// Exit a parse tree produced by <see cref="MMParser.stateEdge"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitStateEdge([NotNull] MMParser.StateEdgeContext context);
        
        /// <summary>
        /// Enter a parse tree produced by <see cref="MMParser.flowEdge"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterFlowEdge([NotNull] MMParser.FlowEdgeContext context);
        /// <summary>
        /// Exit a parse tree produced by <see cref="MMParser.flowEdge"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitFlowEdge([NotNull] MMParser.FlowEdgeContext context);
        
        /// <summary>
        /// Enter a parse tree produced by <see cref="MMParser.whenEpsilon"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterWhenEpsilon([NotNull] MMParser.WhenEpsilonContext context);
        /// <summary>
        /// Exit a parse tree produced by <see cref="MMParser.whenEpsilon"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitWhenEpsilon([NotNull] MMParser.WhenEpsilonContext context);
        
        /// <summary>
        /// Enter a parse tree produced by <see cref="MMParser.whenPassive"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterWhenPassive([NotNull] MMParser.WhenPassiveContext context);
        /// <summary>
        /// Exit a parse tree produced by <see cref="MMParser.whenPassive"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitWhenPassive([NotNull] MMParser.WhenPassiveContext context);
        
        /// <summary>
        /// Enter a parse tree produced by <see cref="MMParser.whenAuto"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterWhenAuto([NotNull] MMParser.WhenAutoContext context);
        /// <summary>
        /// Exit a parse tree produced by <see cref="MMParser.whenAuto"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitWhenAuto([NotNull] MMParser.WhenAutoContext context);
        
        /// <summary>
        /// Enter a parse tree produced by <see cref="MMParser.whenUser"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterWhenUser([NotNull] MMParser.WhenUserContext context);
        /// <summary>
        /// Exit a parse tree produced by <see cref="MMParser.whenUser"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitWhenUser([NotNull] MMParser.WhenUserContext context);
        
        /// <summary>
        /// Enter a parse tree produced by <see cref="MMParser.whenStart"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterWhenStart([NotNull] MMParser.WhenStartContext context);
        /// <summary>
        /// Exit a parse tree produced by <see cref="MMParser.whenStart"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitWhenStart([NotNull] MMParser.WhenStartContext context);

        /// <summary>
        /// Enter a parse tree produced by the <see cref="MMParser.actEpsilon"/>
        /// labeled alternative in <see cref="MMParser.act"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterActEpsilon([NotNull] MMParser.ActEpsilonContext context);
        /// <summary>
        /// Exit a parse tree produced by the <see cref="MMParser.actEpsilon"/>
        /// labeled alternative in <see cref="MMParser.act"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitActEpsilon([NotNull] MMParser.ActEpsilonContext context);

        /// <summary>
        /// Enter a parse tree produced by the <see cref="MMParser.actPull"/>
        /// labeled alternative in <see cref="MMParser.act"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterActPull([NotNull] MMParser.ActPullContext context);
        /// <summary>
        /// Exit a parse tree produced by the <see cref="MMParser.actPull"/>
        /// labeled alternative in <see cref="MMParser.act"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitActPull([NotNull] MMParser.ActPullContext context);

        /// <summary>
        /// Enter a parse tree produced by the <see cref="MMParser.actPush"/>
        /// labeled alternative in <see cref="MMParser.act"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterActPush([NotNull] MMParser.ActPushContext context);
        /// <summary>
        /// Exit a parse tree produced by the <see cref="MMParser.actPush"/>
        /// labeled alternative in <see cref="MMParser.act"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitActPush([NotNull] MMParser.ActPushContext context);

        /// <summary>
        /// Enter a parse tree produced by the <see cref="MMParser.howEpsilon"/>
        /// labeled alternative in <see cref="MMParser.how"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterHowEpsilon([NotNull] MMParser.HowEpsilonContext context);
        /// <summary>
        /// Exit a parse tree produced by the <see cref="MMParser.howEpsilon"/>
        /// labeled alternative in <see cref="MMParser.how"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitHowEpsilon([NotNull] MMParser.HowEpsilonContext context);

        /// <summary>
        /// Enter a parse tree produced by the <see cref="MMParser.howAny"/>
        /// labeled alternative in <see cref="MMParser.how"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterHowAny([NotNull] MMParser.HowAnyContext context);
        /// <summary>
        /// Exit a parse tree produced by the <see cref="MMParser.howAny"/>
        /// labeled alternative in <see cref="MMParser.how"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitHowAny([NotNull] MMParser.HowAnyContext context);

        /// <summary>
        /// Enter a parse tree produced by the <see cref="MMParser.howAll"/>
        /// labeled alternative in <see cref="MMParser.how"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterHowAll([NotNull] MMParser.HowAllContext context);
        /// <summary>
        /// Exit a parse tree produced by the <see cref="MMParser.howAll"/>
        /// labeled alternative in <see cref="MMParser.how"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitHowAll([NotNull] MMParser.HowAllContext context);       
        /// <summary>
        /// Enter a parse tree produced by <see cref="MMParser.at"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>        
        void EnterAt([NotNull] MMParser.AtContext context);
        /// <summary>
        /// Exit a parse tree produced by <see cref="MMParser.at"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitAt([NotNull] MMParser.AtContext context);
        
        /// <summary>
        /// Enter a parse tree produced by <see cref="MMParser.max"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterMax([NotNull] MMParser.MaxContext context);
        /// <summary>
        /// Exit a parse tree produced by <see cref="MMParser.max"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitMax([NotNull] MMParser.MaxContext context);
        
        /// <summary>
        /// Enter a parse tree produced by the <see cref="MMParser.intValExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterIntValExp([NotNull] MMParser.IntValExpContext context);
        /// <summary>
        /// Exit a parse tree produced by the <see cref="MMParser.intValExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitIntValExp([NotNull] MMParser.IntValExpContext context);

        /// <summary>
        /// Enter a parse tree produced by the <see cref="MMParser.andExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterAndExp([NotNull] MMParser.AndExpContext context);
        /// <summary>
        /// Exit a parse tree produced by the <see cref="MMParser.andExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitAndExp([NotNull] MMParser.AndExpContext context);

        /// <summary>
        /// Enter a parse tree produced by the <see cref="MMParser.addExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterAddExp([NotNull] MMParser.AddExpContext context);
        /// <summary>
        /// Exit a parse tree produced by the <see cref="MMParser.addExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitAddExp([NotNull] MMParser.AddExpContext context);

        /// <summary>
        /// Enter a parse tree produced by the <see cref="MMParser.allValExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterAllValExp([NotNull] MMParser.AllValExpContext context);
        /// <summary>
        /// Exit a parse tree produced by the <see cref="MMParser.allValExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitAllValExp([NotNull] MMParser.AllValExpContext context);

        /// <summary>
        /// Enter a parse tree produced by the <see cref="MMParser.orExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterOrExp([NotNull] MMParser.OrExpContext context);
        /// <summary>
        /// Exit a parse tree produced by the <see cref="MMParser.orExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitOrExp([NotNull] MMParser.OrExpContext context);

        /// <summary>
        /// Enter a parse tree produced by the <see cref="MMParser.relExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterRelExp([NotNull] MMParser.RelExpContext context);
        /// <summary>
        /// Exit a parse tree produced by the <see cref="MMParser.relExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitRelExp([NotNull] MMParser.RelExpContext context);

        /// <summary>
        /// Enter a parse tree produced by the <see cref="MMParser.unmExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterUnmExp([NotNull] MMParser.UnmExpContext context);
        /// <summary>
        /// Exit a parse tree produced by the <see cref="MMParser.unmExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitUnmExp([NotNull] MMParser.UnmExpContext context);

        /// <summary>
        /// Enter a parse tree produced by the <see cref="MMParser.oneExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterOneExp([NotNull] MMParser.OneExpContext context);
        /// <summary>
        /// Exit a parse tree produced by the <see cref="MMParser.oneExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitOneExp([NotNull] MMParser.OneExpContext context);

        /// <summary>
        /// Enter a parse tree produced by the <see cref="MMParser.boolValExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterBoolValExp([NotNull] MMParser.BoolValExpContext context);
        /// <summary>
        /// Exit a parse tree produced by the <see cref="MMParser.boolValExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitBoolValExp([NotNull] MMParser.BoolValExpContext context);

        /// <summary>
        /// Enter a parse tree produced by the <see cref="MMParser.varExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterVarExp([NotNull] MMParser.VarExpContext context);
        /// <summary>
        /// Exit a parse tree produced by the <see cref="MMParser.varExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitVarExp([NotNull] MMParser.VarExpContext context);

        /// <summary>
        /// Enter a parse tree produced by the <see cref="MMParser.eqExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterEqExp([NotNull] MMParser.EqExpContext context);
        /// <summary>
        /// Exit a parse tree produced by the <see cref="MMParser.eqExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitEqExp([NotNull] MMParser.EqExpContext context);

        /// <summary>
        /// Enter a parse tree produced by the <see cref="MMParser.mulExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterMulExp([NotNull] MMParser.MulExpContext context);
        /// <summary>
        /// Exit a parse tree produced by the <see cref="MMParser.mulExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitMulExp([NotNull] MMParser.MulExpContext context);

        /// <summary>
        /// Enter a parse tree produced by the <see cref="MMParser.overrideExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterOverrideExp([NotNull] MMParser.OverrideExpContext context);
        /// <summary>
        /// Exit a parse tree produced by the <see cref="MMParser.overrideExp"/>
        /// labeled alternative in <see cref="MMParser.exp"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitOverrideExp([NotNull] MMParser.OverrideExpContext context);

        
        /// <summary>
        /// Enter a parse tree produced by <see cref="MMParser.loc"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void EnterLoc([NotNull] MMParser.LocContext context);
        /// <summary>
        /// Exit a parse tree produced by <see cref="MMParser.loc"/>.
        /// </summary>
        /// <param name="context">The parse tree.</param>
        void ExitLoc([NotNull] MMParser.LocContext context);

    }

}
