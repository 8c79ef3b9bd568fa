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
        public readonly Delta.LiveMM.Diagram.Runtime.Language diagram;
        public readonly Delta.Game.UI.Runtime.Language hud;
        public IMetaObject program;
        public MetaObject<MMEngine> state;
        public MetaObject<HUD> hudMeta;
        public MetaObject<VieGame> game;

        public Design(string text = null)
        {
            engine.getReplLanguage().setOutput(output, output);
            var patcher = engine.getPatcher();
            diagram = new Delta.LiveMM.Diagram.Runtime.Language(patcher);
            engine.register(diagram);
            engine.register(new Delta.LiveMM.RTState.Runtime.Language(patcher));
            hud = new Delta.Game.UI.Runtime.Language(patcher);
            engine.register(hud);
            engine.register(new Delta.Game.Play.Runtime.Language(patcher));
            if (text == null)
            {
                program = patcher.createMetaObject<Program>();
                engine.schedule(new ProgramCreate(program));
            }
            else
            {
                engine.getReplLanguage().runScript(new Builder(output, output).parseProgram(text));
                program = ((Program) engine.getReplLanguage().getSymbolTable().getObject<SymbolTable>().getVar("program").getValue()).getMetaObject();
            }
            state = patcher.createMetaObject<MMEngine>();
            engine.schedule(new MMEngineCreate(state, program));
            hudMeta = patcher.createMetaObject<HUD>();
            engine.schedule(new HUDCreate(hudMeta, program));
            game = patcher.createMetaObject<VieGame>();
            engine.schedule(new VieGameCreate(game, hudMeta, state));
        }

        public Program p() { return program.getObject<Program>(); }
        public Node node(string name) { return p().getNode(name); }

        public int amount(string name)
        {
            return ((PoolNodeInstance) state.getObject<MMEngine>().state[node(name)]).amount;
        }

        public MetaObject<Node> addNode(NodeT type, string name)
        {
            var n = engine.getPatcher().createMetaObject<Node>();
            engine.schedule(new NodeCreate(n, program, Patcher.encode(type), Patcher.encode(name), Patcher.encode(true)));
            return n;
        }

        public MetaObject<Edge> connect(string name, string src, string tgt, string expression)
        {
            var e = engine.getPatcher().createMetaObject<Edge>();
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
        public void AProgramTextRunsAsAScriptAndPrintsBack()
        {
            string text = "start pool Appels at 3 max 9 @(-12, 0)\npush source Kom @(0, 0)\nuser all converter Ruil @(250, 60)\ndrain Weg @(5, 5)\ne1 : Kom -2-> Appels\nc : Appels .Appels > 1.> Weg\n";
            var d = new Design(text);
            var table = d.engine.getReplLanguage().getSymbolTable().getObject<SymbolTable>();
            var p = (Program) table.getVar("program").getValue();
            Assert.Equal(text, p.ToString());
            Assert.Equal(3, d.amount("Appels"));
        }

        [Fact]
        public void TriggeringAUserNodeMovesResourcesAndUpdatesTheGame()
        {
            var d = new Design("user push source Kom\npool Appels\ne : Kom -2-> Appels\n");
            var label = d.engine.getPatcher().createMetaObject<Label>();
            d.engine.schedule(new LabelCreate(label, d.hudMeta));
            d.engine.schedule(new LabelSetName(label, Patcher.encode("Appels")));
            d.trigger("Kom");
            Assert.Equal(2, d.amount("Appels"));
            d.trigger("Kom");
            Assert.Equal(4, d.amount("Appels"));
            var instance = (LabelInstance) d.game.getObject<VieGame>().elements[label.getObject<Label>()];
            Assert.Equal(4, instance.amount);
        }
    }
}
