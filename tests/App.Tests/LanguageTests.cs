/*
 * Runs small resource-flow designs end to end and checks the pool amounts they produce. Design
 * parses the program text as a REPL script, takes the design from the REPL variable program and
 * builds engine state, HUD and game on it. Tests read results straight after schedule, since each
 * scheduled operation has taken effect by then. The cases cover flows, any versus all, pulls,
 * conditions, trigger edges, converters, expression typing, undo and deletion.
 */
using System.Linq;
using Delta.Game.Play.Model;
using Delta.Game.UI.Model;
using Delta.LiveMM;
using Delta.LiveMM.Diagram.Model;
using Delta.LiveMM.Diagram.Operation;
using Delta.LiveMM.RTState.Model;
using Delta.LiveMM.RTState.Operation;
using Delta.Game.UI.Operation;
using Delta.Game.Play.Operation;
using Delta.Model.BaseType;
using Delta.REPL.Model;
using Delta.Runtime;
using Xunit;
using StringWriter = System.IO.StringWriter;

namespace App.Tests
{
    /// <summary>
    /// An engine with the four languages as Main registers them, a program and, once it exists,
    /// its engine state, HUD and game, scheduled in Main's order.
    /// </summary>
    public class Design
    {
        public readonly Engine engine = new Engine();
        public readonly StringWriter output = new StringWriter();
        public IMetaObject program;
        public MetaObject<MMEngine> state;
        public MetaObject<HUD> hudMeta;
        public MetaObject<VieGame> game;

        public Design(string text)
        {
            engine.getReplLanguage().setOutput(output, output);
            var patcher = engine.getPatcher();
            engine.register(new Delta.LiveMM.Diagram.Runtime.Language(patcher));
            engine.register(new Delta.LiveMM.RTState.Runtime.Language(patcher));
            engine.register(new Delta.Game.UI.Runtime.Language(patcher));
            engine.register(new Delta.Game.Play.Runtime.Language(patcher));
            engine.getReplLanguage().runScript(new Builder(output, output).parseProgram(text));
            // The parsed script leaves the design in the REPL variable program; the cast assumes
            // it holds a Program, and its meta-object is what the create operations below take.
            program = ((Program) engine.getReplLanguage().getSymbolTable().getObject<SymbolTable>().getVar("program").getValue()).getMetaObject();
            state = patcher.createMetaObject<MMEngine>();
            engine.schedule(new MMEngineCreate(state, program));
            hudMeta = patcher.createMetaObject<HUD>();
            engine.schedule(new HUDCreate(hudMeta, program));
            game = patcher.createMetaObject<VieGame>();
            // The game is created from both the HUD and the engine state, so both of those
            // creations must be scheduled before it.
            engine.schedule(new VieGameCreate(game, hudMeta, state));
        }

        public Program p() { return program.getObject<Program>(); }
        public Node node(string name) { return p().getNode(name); }

        public int amount(string name)
        {
            // Looks the runtime instance up by the design's Node object rather than its name, and
            // assumes it is a pool instance.
            return ((PoolNodeInstance) state.getObject<MMEngine>().state[node(name)]).amount;
        }

        public MetaObject<Edge> connect(string name, string src, string tgt, string expression)
        {
            var e = engine.getPatcher().createMetaObject<Edge>();
            // Creation and expression are two separate operations, so undoing a new edge takes two
            // Undo steps.
            engine.schedule(new EdgeCreate(e, program, Patcher.encode(name), node(src).getMetaObject(), node(tgt).getMetaObject(), Patcher.encode(true)));
            engine.schedule(new EdgeSetExpression(e, Patcher.encode(expression)));
            return e;
        }

        public void trigger(string name)
        {
            engine.schedule(new MMEngineTrigger(state, Patcher.encode(name)));
        }
    }

    public class LanguageTests
    {
        [Fact]
        public void TriggeringAUserNodeMovesResourcesAndUpdatesTheGame()
        {
            // Kom pushes 2 into Appels per press: 0, then 2, then 4.
            var d = new Design("user push source Kom\npool Appels\ne : Kom -2-> Appels\n");
            var label = d.engine.getPatcher().createMetaObject<Label>();
            d.engine.schedule(new LabelCreate(label, d.hudMeta));
            d.engine.schedule(new LabelSetName(label, Patcher.encode("Appels")));
            d.trigger("Kom");
            Assert.Equal(2, d.amount("Appels"));
            d.trigger("Kom");
            Assert.Equal(4, d.amount("Appels"));
            // The game keeps one instance per HUD label, and the label named Appels follows that
            // pool's amount, 4 after two presses.
            var instance = (LabelInstance) d.game.getObject<VieGame>().elements[label.getObject<Label>()];
            Assert.Equal(4, instance.amount);
        }
    
        [Theory]
        [InlineData("", 2, 3)]
        [InlineData("all ", 2, 2)]
        public void AnyMovesWhatFitsAndAllMovesAllOrNothing(string how, int first, int second)
        {
            // A flow of 2 into a pool capped at 3: by default the second press moves only the 1
            // that fits, giving 3; with all it moves nothing, leaving 2.
            var d = new Design("user push " + how + "source S\npool P max 3\ne : S -2-> P\n");
            d.trigger("S");
            Assert.Equal(first, d.amount("P"));
            d.trigger("S");
            Assert.Equal(second, d.amount("P"));
        }

        [Fact]
        public void PullingTakesOnlyWhatThePoolHasAndConditionsBlock()
        {
            // B and C pull 2 from A, which starts at 3: the first pull leaves A at 1 and B at 2,
            // and the second takes only A's last 1, giving A 0 and B 3.
            var d = new Design("pool A at 3\nuser pool B\nuser pool C\ne : A -2-> B\nf : A -2-> C\nc : A .A > 5.> C\n");
            d.trigger("B");
            Assert.Equal((1, 2), (d.amount("A"), d.amount("B")));
            d.trigger("B");
            Assert.Equal((0, 3), (d.amount("A"), d.amount("B")));
            // With the condition A > 5 false, C receives nothing.
            d.trigger("C");
            Assert.Equal(0, d.amount("C"));
        }

        [Fact]
        public void TriggerEdgesFireTheirTarget()
        {
            // Pressing S pushes 1 into P and, along trigger edge t, fires T, which pushes 5 into
            // Q.
            var d = new Design("user push source S\npool P\npush source T\npool Q\ne : S -1-> P\nt : S .*.> T\nf : T -5-> Q\n");
            d.trigger("S");
            Assert.Equal((1, 5), (d.amount("P"), d.amount("Q")));
        }

        [Fact]
        public void ATriggerIntoAConverterFiresItInTheSamePress()
        {
            // Gold ends at 2 + 3 - 2 = 3: Kom adds 3, and the fired Mill takes 2 and puts 1 into
            // Flour.
            var d = new Design("user push source Kom\npool Gold at 2 max 10\nuser converter Mill\npool Flour\ng : Gold -2-> Mill\nh : Mill -1-> Flour\ne : Kom -3-> Gold\nt : Kom .*.> Mill\n");
            d.trigger("Kom");
            Assert.Equal((3, 1), (d.amount("Gold"), d.amount("Flour")));
        }

        [Fact]
        public void AllFromASourceFillsAPoolWithoutMaxToTheLimit()
        {
            // Each press moves everything a source can give; on the second press the pool stays at
            // int.MaxValue rather than wrapping.
            var d = new Design("user push source S\npool P at 1\ne : S -all-> P\n");
            d.trigger("S");
            d.trigger("S");
            Assert.Equal(int.MaxValue, d.amount("P"));
        }

        [Fact]
        public void ExpressionsAreTyped()
        {
            var d = new Design("pool x\n");
            var builder = new Builder(d.output, d.output);
            var checker = new Checker();
            // The operators decide Int or Bool; true+1 and the undeclared y give Error, and the
            // checker keeps a message for y.
            Assert.Equal(Delta.LiveMM.Expression.Model.ExpT.Int, checker.check(d.p(), builder.parseExp("x*(2+1)-3/1")));
            Assert.Equal(Delta.LiveMM.Expression.Model.ExpT.Bool, checker.check(d.p(), builder.parseExp("!(x>=1) || 1==2 && true")));
            Assert.Equal(Delta.LiveMM.Expression.Model.ExpT.Error, checker.check(d.p(), builder.parseExp("true+1")));
            Assert.Equal(Delta.LiveMM.Expression.Model.ExpT.Error, checker.check(d.p(), builder.parseExp("y")));
            Assert.Equal("Identifier y not found.", checker.getErrors()[0].ToString());
            // The parse methods return null for an incomplete expression, for a keyword used as an
            // identifier and for an identifier with a space.
            Assert.Null(builder.parseExp("1 +"));
            Assert.Null(builder.parseIdentifier("pool"));
            Assert.Null(builder.parseIdentifier("a b"));
            Assert.Equal("a_1", builder.parseIdentifier("a_1").name);
            var ex = Assert.Throws<ParserException>(() => builder.parseProgram("pool A\npool A at\n"));
            Assert.Equal((3, 1), (ex.getLocation().getBeginLine(), ex.getLocation().getBeginColumn()));
        }

        [Fact]
        public void UndoRemovesACreatedEdge()
        {
            var d = new Design("source S\npool P\n");
            d.connect("e", "S", "P", "1");
            // The first Undo reverts the expression and the second the creation, which also clears
            // S's output list.
            d.engine.schedule(new Delta.REPL.Operation.Undo());
            d.engine.schedule(new Delta.REPL.Operation.Undo());
            Assert.Null(d.p().getEdge("e"));
            Assert.Empty(d.node("S").output);
        }

        [Fact]
        public void APoolGetsAMaxAndADeletedNodeTakesItsEdges()
        {
            var d = new Design("pool Gold at 4\nsource S\ne : S -1-> Gold\n");
            d.engine.schedule(new PoolBehaviorSetMax(d.node("Gold").behavior.getMetaObject(), Patcher.encode(8)));
            Assert.Equal("pool Gold at 4 max 8\nsource S\ne : S -1-> Gold\n", d.p().ToString(false));
            var s = d.node("S");
            // Deleting S also removes edge e and its entry in Gold's input list.
            d.engine.schedule(new NodeDelete(s.getMetaObject(), d.program, Patcher.encode(s.t), Patcher.encode(s.name), Patcher.encode(s.visible)));
            Assert.Null(d.node("S"));
            Assert.Null(d.p().getEdge("e"));
            Assert.Empty(d.node("Gold").input);
        }
}
}
