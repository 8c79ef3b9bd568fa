using System;
using System.Reflection;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.Model.QualifiedName;
using Delta.REPL.Model;
using Delta.REPL.Operation;
using Delta.Runtime;

namespace Delta.REPL.Runtime
{
    /// <summary>
    /// Carries out the commands. Those that change the variables or call an event only queue
    /// post-effects, so that the command and what it caused form one step of the history.
    /// </summary>
    public class PostMigrator : Delta.REPL.Operation.IVisitor, IPostMigrator
    {
        private readonly Language language;
        private readonly Engine engine;
        /// <summary>
        /// The event being post-migrated; it is set before each dispatch.
        /// </summary>
        private Event evt;

        public PostMigrator(Language language, Engine engine)
        {
            this.language = language;
            this.engine = engine;
        }

        public void postMigrate(Event evt)
        {
            if (evt is ICommand command)
            {
                this.evt = evt;
                command.accept(this);
            }
        }

        private SymbolTable table()
        {
            // Throws while no symbol table exists, that is, before the initialization has run.
            return language.getSymbolTable().getObject<SymbolTable>();
        }

        /// <summary>
        /// The declared variable of that name, or null after writing an error.
        /// </summary>
        private Var lookup(Field name)
        {
            if (table().contains(name.getFieldName()))
                return table().getVar(name.getFieldName());
            language.writeError(location(name.getLocation()) + "Undeclared variable " + name.getFieldName());
            return null;
        }

        private static string location(Location loc)
        {
            return loc == null ? "" : "line " + loc.getBeginLine() + " col " + loc.getBeginColumn() + ": ";
        }

        /// <summary>
        /// A literal stays as it is; a Path is read from the variable its first Field names, each
        /// further Field selecting a member of the value reached so far.
        /// </summary>
        private object evaluate(Value value)
        {
            // Only the first Field of a Path must be a declared variable; the rest are member
            // names read by reflection.
            if (!(value is Path path))
                return value;
            Var var = lookup((Field) path.getName());
            if (var == null)
                return null;
            object current = var.getValue();
            // Stops at the first null, so for a.b.c with a.b null the result is null rather than
            // an exception.
            for (Name name = path.getName().getName(); name != null && current != null; name = name.getName())
                current = Patcher.findField(current.GetType(), ((Field) name).getFieldName()).GetValue(current);
            return current;
        }

        public void visit(Initialization op)
        {
            // The table is created only once per language; a second Initialization adds no effect.
            if (language.getSymbolTable() != null)
                return;
            MetaObject<SymbolTable> st = engine.getPatcher().createMetaObject<SymbolTable>();
            // Set at once so that later commands find the table before its create effect is
            // applied.
            language.setSymbolTable(st);
            op.addPostEffect(new SymbolTableCreate(st));
        }

        public void visit(Declaration op)
        {
            // Set before any check, so the command has its subject even when it reports an error.
            op.setSymbolTable(language.getSymbolTable());
            string name = op.getName().getFieldName();
            if (table().contains(name))
            {
                language.writeError(location(op.getLocation()) + "Variable " + name + " is already declared");
                return;
            }
            MetaObject<Var> var = engine.getPatcher().createMetaObject<Var>();
            // The var is created before it is stored, because the store reads the var's name from
            // the bound object.
            op.addPostEffect(new VarCreate(var, name));
            op.addPostEffect(new SymbolTableStoreVariable(language.getSymbolTable(), var));
        }

        public void visit(Deletion op)
        {
            op.setSymbolTable(language.getSymbolTable());
            Var var = lookup(op.getName());
            if (var == null)
                return;
            MetaObject<Var> metaObject = (MetaObject<Var>) var.getMetaObject();
            // Removed from the table before it is deleted, since generating the removal reads the
            // name of the still-bound var.
            op.addPostEffect(new SymbolTableRemoveVariable(language.getSymbolTable(), metaObject));
            op.addPostEffect(new VarDelete(metaObject, var.getName()));
        }

        public void visit(Assignment op)
        {
            op.setSymbolTable(language.getSymbolTable());
            Var var = lookup(op.getVarName());
            if (var != null)
                op.addPostEffect(new VarSetValue((MetaObject<Var>) var.getMetaObject(), Patcher.encodeValue(evaluate(op.getValue()))));
        }

        /// <summary>
        /// Builds the named event from its arguments. A [Future] parameter gets a new meta object,
        /// and the variable given for it is set to the created object once the event has run.
        /// </summary>
        public void visit(Call op)
        {
            op.setSymbolTable(language.getSymbolTable());
            string name = ((Field) op.getEventName()).getFieldName();
            Type type = engine.getEventType(name);
            // Only the parameter count picks the constructor; among several with that count, the
            // first found is used.
            ConstructorInfo constructor = type == null ? null : Array.Find(type.GetConstructors(), c => c.GetParameters().Length == op.getArguments().Count);
            if (constructor == null)
            {
                language.writeError(location(op.getLocation()) + "Unknown event " + name + " with " + op.getArguments().Count + " arguments");
                return;
            }
            ParameterInfo[] parameters = constructor.GetParameters();
            object[] args = new object[parameters.Length];
            System.Collections.Generic.List<Event> assignments = new System.Collections.Generic.List<Event>();
            for (int i = 0; i < parameters.Length; i++)
            {
                Value arg = op.getArguments()[i];
                if (parameters[i].GetCustomAttribute<Future>() != null)
                {
                    // The argument of a Future parameter must be a Path; its variable is later set
                    // to a Path of the new key.
                    IMetaObject created = engine.getPatcher().createMetaObject<object>();
                    args[i] = created;
                    Var var = lookup((Field) ((Path) arg).getName());
                    if (var != null)
                        assignments.Add(new VarSetValue((MetaObject<Var>) var.getMetaObject(), new Path(created.getKey())));
                }
                else if (typeof(IMetaObject).IsAssignableFrom(parameters[i].ParameterType))
                    args[i] = ((IPatchable) evaluate(arg))?.getMetaObject();
                else
                    args[i] = Patcher.encodeValue(evaluate(arg));
            }
            // The event comes before the assignments, so the created object exists when variables
            // are set to it.
            op.addPostEffect((Event) constructor.Invoke(args));
            foreach (Event assignment in assignments)
                op.addPostEffect(assignment);
        }

        /// <summary>
        /// Registers the language of that dotted name, unless it is registered already. Its class
        /// is NAME.Runtime.Language, made with the engine's patcher even where its constructor is
        /// private.
        /// </summary>
        public void visit(Import op)
        {
            string name = "";
            for (Name part = op.getLanguageName(); part != null; part = part.getName())
                name += (name == "" ? "" : ".") + ((Field) part).getFieldName();
            // Importing a language that is already registered does nothing and reports nothing.
            if (engine.getLanguage(name) != null)
                return;
            Type type = typeof(Engine).Assembly.GetType(name + ".Runtime.Language");
            ConstructorInfo constructor = type?.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(Patcher) }, null);
            if (constructor == null)
            {
                language.writeError(location(op.getLocation()) + "Unknown language " + name);
                return;
            }
            engine.register((ILanguage) constructor.Invoke(new object[] { engine.getPatcher() }));
        }

        public void visit(Help op)
        {
            language.write(Help.HELP);
        }

        public void visit(Print op)
        {
            Var var = lookup(op.getVarName());
            if (var != null)
                language.write(var.ToString().TrimEnd('\n'));
        }

        public void visit(Undo op)
        {
            engine.undo();
        }

        public void visit(Reconstruct op)
        {
            engine.reconstruct();
        }

        public void visit(SymbolTableCreate op)
        {
        }

        public void visit(SymbolTableDelete op)
        {
        }

        public void visit(SymbolTableStoreVariable op)
        {
        }

        public void visit(SymbolTableRemoveVariable op)
        {
        }

        public void visit(VarCreate op)
        {
        }

        public void visit(VarDelete op)
        {
        }

        public void visit(VarSetValue op)
        {
        }
    }
}
