/*
 * Builds the inverse of an event by dispatching it to the visit for its type. That visit creates
 * the opposite event and has the core Inverter derive that event's operations from the original's.
 * Each call resets the result first, so events that are not commands, and commands whose visit is
 * empty, yield null.
 */
using Delta.Model.DesignSpace;
using Delta.REPL.Operation;
using Delta.Runtime;

namespace Delta.REPL.Runtime
{
    /// <summary>
    /// Gives the inverse of each symbol table and variable effect: its opposite, carrying the
    /// primitive operations reversed. The commands give null, so undo reverts what they caused.
    /// </summary>
    public class Inverter : Delta.REPL.Operation.IVisitor, IInverter
    {
        private readonly Delta.Runtime.Inverter inverter = new Delta.Runtime.Inverter();
        /// <summary>
        /// Result of the current invert call; set only by pair.
        /// </summary>
        private Event iOp;

        public Event invert(Event evt)
        {
            iOp = null;
            if (evt is ICommand command)
                command.accept(this);
            return iOp;
        }

        /// <summary>
        /// The inverse is recorded before its operations are filled in from the original effect's
        /// operations.
        /// </summary>
        private void pair(Effect op, Effect inverse)
        {
            iOp = inverse;
            inverter.invertOperations(op, inverse);
        }

        public void visit(SymbolTableCreate op)
        {
            pair(op, new SymbolTableDelete(op.getSymbolTable()));
        }

        public void visit(SymbolTableDelete op)
        {
            pair(op, new SymbolTableCreate(op.getSymbolTable()));
        }

        public void visit(SymbolTableStoreVariable op)
        {
            pair(op, new SymbolTableRemoveVariable(op.getSymbolTable(), op.getVar()));
        }

        public void visit(SymbolTableRemoveVariable op)
        {
            pair(op, new SymbolTableStoreVariable(op.getSymbolTable(), op.getVar()));
        }

        public void visit(VarCreate op)
        {
            pair(op, new VarDelete(op.getVar(), op.getName()));
        }

        public void visit(VarDelete op)
        {
            pair(op, new VarCreate(op.getVar(), op.getName()));
        }

        /// <summary>
        /// Reuses the old value Generator recorded, so the event needs to have been generated
        /// before it is inverted.
        /// </summary>
        public void visit(VarSetValue op)
        {
            pair(op, new VarSetValue(op.getVar(), op.getOldValue(), op.getNewValue()));
        }

        /// <summary>
        /// Empty command visits leave the result null.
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
