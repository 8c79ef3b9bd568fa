/*
 * Tests the REPL runtime and the patcher beneath it. engine builds an engine whose REPL writes to
 * the given writer, and var reads a variable from its symbol table. The cases apply commands and
 * primitive operations, invert them and check that undo restores the earlier state exactly. They
 * also check that pre- and post-effects run around their cause and that Call can create the events
 * of an imported language.
 */
using StringWriter = System.IO.StringWriter;
using Delta.Model.BaseOperation;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.Model.QualifiedName;
using Delta.REPL.Model;
using Delta.REPL.Operation;
using Delta.Runtime;
using Xunit;

namespace App.Tests
{
    public class RuntimeTests
    {
        internal static Engine engine(StringWriter output)
        {
            var engine = new Engine();
            engine.getReplLanguage().setOutput(output, output);
            return engine;
        }

        internal static Var var(Engine engine, string name)
        {
            return engine.getReplLanguage().getSymbolTable().getObject<SymbolTable>().getVar(name);
        }

        [Fact]
        public void DeclaringAndAssigningChangesTheSymbolTableAndUndoRestoresIt()
        {
            var output = new StringWriter();
            var e = engine(output);
            // Each Undo reverts the latest remaining command: first 4 goes back to 3, then the
            // assignment of 3 is undone, leaving x declared but empty, and then the declaration; a
            // fourth finds nothing and prints a message.
            e.schedule(new Declaration(new Field("x")));
            e.schedule(new Assignment(new Field("x"), new IntValue(3)));
            Assert.Equal(3, var(e, "x").getValue());
            e.schedule(new Assignment(new Field("x"), new IntValue(4)));
            e.schedule(new Undo());
            Assert.Equal(3, var(e, "x").getValue());
            e.schedule(new Undo());
            Assert.Null(var(e, "x").getValue());
            e.schedule(new Undo());
            Assert.False(e.getReplLanguage().getSymbolTable().getObject<SymbolTable>().contains("x"));
            e.schedule(new Undo());
            Assert.Contains("Nothing to undo", output.ToString());
        }

        [Fact]
        public void PrimitiveOperationsAreUndoneExactly()
        {
            var patcher = new Patcher();
            var st = patcher.createMetaObject<SymbolTable>();
            var map = patcher.createMetaObject<Map<string, Var>>();
            var list = patcher.createMetaObject<Delta.Model.BaseType.List<int>>();
            var set = patcher.createMetaObject<Set<string>>();
            // The create event serves only as a container for operations, which are applied here
            // by hand, in order, instead of being scheduled.
            var effect = new SymbolTableCreate(st);
            effect.addOperation(new ObjectCreate(st.getKey(), Patcher.encode(typeof(SymbolTable).ToString())));
            effect.addOperation(new ObjectCreate(map.getKey(), Patcher.encode(typeof(Map<string, Var>).ToString())));
            effect.addOperation(new ObjectCreate(list.getKey(), Patcher.encode(typeof(Delta.Model.BaseType.List<int>).ToString())));
            effect.addOperation(new ObjectCreate(set.getKey(), Patcher.encode(typeof(Set<string>).ToString())));
            // Points the symbol table's variables field at the map; Assert.Same later shows that
            // it holds that very object.
            effect.addOperation(new ObjectSet(new Path(st.getKey()), new Field("variables"), new Path(map.getKey())));
            effect.addOperation(new MapAdd(new Path(map.getKey()), Patcher.encode("a")));
            effect.addOperation(new ListPush(new Path(list.getKey()), Patcher.encode(1)));
            effect.addOperation(new ListPush(new Path(list.getKey()), Patcher.encode(3)));
            // Inserting 2 at index 1 into [1, 3] gives [1, 2, 3].
            effect.addOperation(new ListInsert(new Path(list.getKey()), Patcher.encode(1), Patcher.encode(2)));
            effect.addOperation(new SetAdd(new Path(set.getKey()), Patcher.encode("s")));
            foreach (var op in effect.getOperations())
                patcher.apply(op);
            var table = st.getObject<SymbolTable>();
            var ints = list.getObject<Delta.Model.BaseType.List<int>>();
            Assert.Same(map.getObject(), table.getVariables());
            Assert.Equal(new[] { 1, 2, 3 }, ints);

            var edit = new SymbolTableCreate(st);
            // Starting from [1, 2, 3], removing index 0 gives [2, 3], setting index 0 to 9 gives
            // [9, 3] and popping gives [9]. The removal and the pop carry no old value, yet the
            // inversion restores 1, 2 and 3, so those values are captured when the operations are
            // applied.
            edit.addOperation(new ListRemove(new Path(list.getKey()), Patcher.encode(0)));
            edit.addOperation(new ListSet(new Path(list.getKey()), Patcher.encode(0), Patcher.encode(9)));
            edit.addOperation(new ListPop(new Path(list.getKey()), null));
            edit.addOperation(new SetRemove(new Path(set.getKey()), Patcher.encode("s")));
            edit.addOperation(new MapRemove(new Path(map.getKey()), Patcher.encode("a")));
            edit.addOperation(new ObjectSet(new Path(st.getKey()), new Field("variables"), NullValue.Null));
            // Deleting the table unbinds its meta-object and marks it retired.
            edit.addOperation(new ObjectDelete(st.getKey(), Patcher.encode(typeof(SymbolTable).ToString())));
            foreach (var op in edit.getOperations())
                patcher.apply(op);
            Assert.Equal(new[] { 9 }, ints);
            Assert.False(st.isBound());
            Assert.Equal(Binding.RETIRED, st.getStatus());

            var undo = new SymbolTableCreate(st);
            // The inverse operations go into undo, which is marked generated. Applied in the order
            // given, they must undo the edit back to front: pushing 3 gives [9, 3], restoring
            // index 0 to 2 gives [2, 3] and inserting 1 gives [1, 2, 3].
            new Delta.Runtime.Inverter().invertOperations(edit, undo);
            Assert.True(undo.isGenerated());
            foreach (var op in undo.getOperations())
                patcher.apply(op);
            // Undoing the delete rebinds the same SymbolTable instance rather than a new one, so
            // earlier references such as table stay valid.
            Assert.Same(table, st.getObject());
            Assert.Same(map.getObject(), table.getVariables());
            Assert.Equal(new[] { 1, 2, 3 }, ints);
            Assert.Contains("s", set.getObject<Set<string>>());
            Assert.True(table.contains("a"));
        }

        [Fact]
        public void EffectsRunInOrderAroundTheirCause()
        {
            var e = engine(new StringWriter());
            var first = new Declaration(new Field("a"));
            first.addPreEffect(new Declaration(new Field("b")));
            first.addPostEffect(new Declaration(new Field("c")));
            e.schedule(first);
            // names is the map's live key collection, so the later check sees the undo without
            // reading it again.
            var names = e.getReplLanguage().getSymbolTable().getObject<SymbolTable>().getVariables().Keys;
            // c was queued before a's own post-migration queued a's variable.
            Assert.Equal(new[] { "b", "c", "a" }, names);
            // One Undo reverts the cause together with both of its effects.
            e.schedule(new Undo());
            Assert.Empty(names);
        }
    
        [Fact]
        public void ImportRegistersALanguageWhoseEventsACallCreates()
        {
            var output = new StringWriter();
            var e = engine(output);
            // Each setName adds the next segment, giving the qualified name
            // Delta.LiveMM.Expression.
            var name = new Field("Delta");
            name.setName(new Field("LiveMM"));
            name.getName().setName(new Field("Expression"));
            var args = new Delta.Model.BaseType.List<Value> { new Path(new Field("x")), new IntValue(7) };
            e.getReplLanguage().runScript(new System.Collections.Generic.List<ICommand> {
                new Import(name), new Declaration(new Field("x")), new Call(new Field("IntExpCreate"), args) });
            var exp = Assert.IsType<Delta.LiveMM.Expression.Model.IntExp>(var(e, "x").getValue());
            Assert.Equal(7, exp.val);
            Assert.True(exp.getMetaObject().isBound());
            // An unknown event name is reported on the output, and schedule returns normally.
            e.schedule(new Call(new Field("NoSuchEvent"), new Delta.Model.BaseType.List<Value>()));
            Assert.Contains("Unknown event NoSuchEvent", output.ToString());
        }
}
}
