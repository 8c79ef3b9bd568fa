/*
 * Turns each symbol table and variable effect into the primitive operations that build, change or
 * tear down the objects behind it. generate keeps the event as the current effect and dispatches
 * it to the matching visit. That visit appends object, map and field operations to the effect in
 * the order they must be applied. Several visits read the live SymbolTable or Var through its meta
 * object, so those must be bound when the event is generated.
 */
using System;
using Delta.Model.BaseOperation;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.Model.QualifiedName;
using Delta.REPL.Model;
using Delta.REPL.Operation;
using Delta.Runtime;

namespace Delta.REPL.Runtime
{
    /// <summary>
    /// Expands the symbol table and variable effects into primitive operations. The commands have
    /// no operations of their own; their work is done by the post-migrator.
    /// </summary>
    public class Generator : Delta.REPL.Operation.IVisitor
    {
        /// <summary>
        /// Full type names of the three kinds of object built here, as written into the create and
        /// delete operations.
        /// </summary>
        private static readonly string SymbolTableType = typeof(SymbolTable).ToString();
        private static readonly string VariablesType = typeof(Map<string, Var>).ToString();
        private static readonly string VarType = typeof(Var).ToString();
        private static readonly Field SymbolTableVariablesField = new Field("variables");
        private static readonly Field VarNameField = new Field("name");
        private static readonly Field VarValueField = new Field("value");
        private readonly Patcher patcher;
        /// <summary>
        /// The effect being filled by the visit in progress; it is replaced on each generate and is
        /// null for events that are not Effects.
        /// </summary>
        private Effect effect;

        public Generator(Patcher patcher)
        {
            this.patcher = patcher;
        }

        public void generate(Event evt)
        {
            if (evt is ICommand command)
            {
                effect = evt as Effect;
                command.accept(this);
            }
        }

        /// <summary>
        /// Builds the path to the variables map from the table's current object, so the symbol
        /// table must be bound and hold its map.
        /// </summary>
        private static Path variables(IMetaObject symbolTable)
        {
            return new Path(symbolTable.getObject<SymbolTable>().getVariables().getMetaObject().getKey());
        }

        public void visit(SymbolTableCreate op)
        {
            ID st = op.getSymbolTable().getKey();
            // The map is its own object, created before the table refers to it.
            ID map = patcher.createMetaObject<Map<string, Var>>().getKey();
            effect.addOperation(new ObjectCreate(st, Patcher.encode(SymbolTableType)));
            effect.addOperation(new ObjectCreate(map, Patcher.encode(VariablesType)));
            effect.addOperation(new ObjectSet(new Path(st), SymbolTableVariablesField, new Path(map)));
        }

        /// <summary>
        /// Mirrors the create in reverse: the field is cleared, then the map and the table are
        /// deleted, with the map's key read from the live table.
        /// </summary>
        public void visit(SymbolTableDelete op)
        {
            ID st = op.getSymbolTable().getKey();
            ID map = op.getSymbolTable().getObject<SymbolTable>().getVariables().getMetaObject().getKey();
            effect.addOperation(new ObjectSet(new Path(st), SymbolTableVariablesField, NullValue.Null));
            effect.addOperation(new ObjectDelete(map, Patcher.encode(VariablesType)));
            effect.addOperation(new ObjectDelete(st, Patcher.encode(SymbolTableType)));
        }

        public void visit(SymbolTableStoreVariable op)
        {
            // A map entry is a key added first and then given a value.
            StringValue name = Patcher.encode(op.getVar().getObject<Var>().getName());
            effect.addOperation(new MapAdd(variables(op.getSymbolTable()), name));
            effect.addOperation(new MapSet(variables(op.getSymbolTable()), name, new Path(op.getVar().getKey())));
        }

        /// <summary>
        /// Reverse of a store: the entry's value is cleared to null before its key is removed.
        /// </summary>
        public void visit(SymbolTableRemoveVariable op)
        {
            StringValue name = Patcher.encode(op.getVar().getObject<Var>().getName());
            effect.addOperation(new MapSet(variables(op.getSymbolTable()), name, NullValue.Null));
            effect.addOperation(new MapRemove(variables(op.getSymbolTable()), name));
        }

        public void visit(VarCreate op)
        {
            ID v = op.getVar().getKey();
            effect.addOperation(new ObjectCreate(v, Patcher.encode(VarType)));
            effect.addOperation(new ObjectSet(new Path(v), VarNameField, Patcher.encode(op.getName())));
            effect.addOperation(new ObjectSet(new Path(v), VarValueField, NullValue.Null));
        }

        public void visit(VarDelete op)
        {
            // The fields are reset to what a fresh create gives them before the delete.
            ID v = op.getVar().getKey();
            effect.addOperation(new ObjectSet(new Path(v), VarValueField, NullValue.Null));
            effect.addOperation(new ObjectSet(new Path(v), VarNameField, Patcher.encode((string) null)));
            effect.addOperation(new ObjectDelete(v, Patcher.encode(VarType)));
        }

        /// <summary>
        /// The replaced value is captured only when none is recorded yet, so generating the same
        /// event again keeps the first one, which Inverter passes to the inverse.
        /// </summary>
        public void visit(VarSetValue op)
        {
            if (op.getOldValue() == null)
                op.setOldValue(Patcher.encodeValue(op.getVar().getObject<Var>().getValue()));
            effect.addOperation(new ObjectSet(new Path(op.getVar().getKey()), VarValueField, op.getNewValue()));
        }

        /// <summary>
        /// The command visits add nothing, leaving the effect without operations.
        /// </summary>
        public void visit(Initialization op)
        {
        }

        public void visit(Declaration op)
        {
        }

        public void visit(Deletion op)
        {
        }

        public void visit(Assignment op)
        {
        }

        public void visit(Import op)
        {
        }

        public void visit(Call op)
        {
        }

        public void visit(Help op)
        {
        }

        public void visit(Print op)
        {
        }

        public void visit(Undo op)
        {
        }

        public void visit(Reconstruct op)
        {
        }
    }
}
