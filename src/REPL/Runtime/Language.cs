using System;
using System.IO;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.REPL.Model;
using Delta.REPL.Operation;
using Delta.Runtime;

namespace Delta.REPL.Runtime
{
    /// <summary>
    /// The console language: a symbol table of variables and the commands that declare, assign,
    /// call events, print, import, undo and reconstruct. The engine creates and registers it;
    /// what the commands write goes to its output.
    /// </summary>
    public class Language : ILanguage
    {
        private static readonly String LanguageName = "Delta.REPL";
        private readonly Engine engine;
        private readonly Generator generator;
        private readonly Inverter inverter;
        private readonly PostMigrator postMigrator;
        private MetaObject<SymbolTable> symbolTable;
        private TextWriter output = Console.Out;
        private TextWriter error = Console.Error;

        public Language(Engine engine)
        {
            this.engine = engine;
            this.generator = new Generator(engine.getPatcher());
            this.inverter = new Inverter();
            this.postMigrator = new PostMigrator(this, engine);
        }

        public MetaObject<SymbolTable> getSymbolTable()
        {
            return symbolTable;
        }

        public void setSymbolTable(MetaObject<SymbolTable> symbolTable)
        {
            this.symbolTable = symbolTable;
        }

        /// <summary>
        /// Sends what the commands write to these writers instead of the console.
        /// </summary>
        public void setOutput(TextWriter output, TextWriter error)
        {
            this.output = output;
            this.error = error;
        }

        /// <summary>
        /// Runs the script's commands in order, each completed before the next starts. The
        /// initialization has run when the engine registered this language.
        /// </summary>
        public void runScript(System.Collections.Generic.List<ICommand> script)
        {
            foreach (ICommand command in script)
                engine.schedule((Event) command);
        }

        /// <summary>
        /// Creates the symbol table as soon as the engine registers the language.
        /// </summary>
        public void init()
        {
            engine.schedule(new Initialization());
        }

        public void deinit()
        {
        }

        public String getName()
        {
            return LanguageName;
        }

        public Type[] getEventTypes()
        {
            return new Type[] {
                typeof(Initialization),
                typeof(SymbolTableCreate),
                typeof(SymbolTableDelete),
                typeof(SymbolTableStoreVariable),
                typeof(SymbolTableRemoveVariable),
                typeof(VarCreate),
                typeof(VarDelete),
                typeof(VarSetValue),
                typeof(Declaration),
                typeof(Deletion),
                typeof(Assignment),
                typeof(Import),
                typeof(Call),
                typeof(Help),
                typeof(Print),
                typeof(Undo),
                typeof(Reconstruct),
            };
        }

        public void generate(Event evt)
        {
            generator.generate(evt);
        }

        /// <summary>
        /// No console event needs edits before it is applied.
        /// </summary>
        public void preMigrate(Event evt)
        {
        }

        public void postMigrate(Event evt)
        {
            postMigrator.postMigrate(evt);
        }

        public Event invert(Event evt)
        {
            return inverter.invert(evt);
        }

        public void notifyScheduled(Event evt)
        {
        }

        public void notifyGenerated(Event evt)
        {
        }

        public void notifyCommitted(Event evt)
        {
        }

        public void notifyCompleted(Event evt)
        {
        }

        public void write(string text)
        {
            output.WriteLine(text);
        }

        public void writeError(string text)
        {
            error.WriteLine(text);
        }
    }
}
