/*
 * Patchable table of REPL variables keyed by name, whose map field carries the Reference
 * attribute, and which renders its contents for display.
 */
using Delta.Model.BaseType;

namespace Delta.REPL.Model
{
    public class SymbolTable : IPatchable
    {
        private IMetaObject metaObject;

        [Reference]
        private Map<string, Var> variables;

        public Map<string, Var> getVariables()
        {
            return variables;
        }

        public bool contains(string name)
        {
            // Goes through Map.containsKey, which throws PatchException for a null name.
            return variables.containsKey(name);
        }

        public Var getVar(string name)
        {
            // Indexer access, so an unknown name throws KeyNotFoundException; test with contains
            // first.
            return variables[name];
        }

        public void setMetaObject(IMetaObject metaObject)
        {
            this.metaObject = metaObject;
        }

        public IMetaObject getMetaObject()
        {
            return metaObject;
        }

        public override string ToString()
        {
            // With variables x = 1 and y = 2 this yields "symbol table:", then "  x : 1" and "  y
            // : 2" on their own lines, in the map's enumeration order, each line ended by
            // Var.ToString.
            string str = "symbol table:\n";
            foreach (Var var in variables.Values)
            {
                str += "  " + var.ToString();
            }
            return str;
        }
    }
}
