/*
 * Turns a diagram operation into an inverse operation for the runtime, using visitor double
 * dispatch over the operation types. `invert` clears the `iOp` field, has the operation call back
 * into the matching `visit` overload, and returns whatever that overload left in `iOp`. Creates
 * and deletes are swapped for their counterparts, as are the node "Actual" add/remove pairs and
 * the program element, engine and HUD pairs. Each swapped pair is also handed, together with its
 * inverse, to a `Delta.Runtime.Inverter`. Most other operations map to a new operation of the same
 * kind with the same arguments, and a number of setters map to null.
 */
using Delta.LiveMM.Diagram.Operation;
using Delta.Model.DesignSpace;
using Delta.Runtime;

namespace Delta.LiveMM.Diagram.Runtime
{
    /// <summary>
    /// Implements both the diagram `IInverter` contract and the operation visitor, so the same
    /// object is passed to `accept` and receives the typed callback.
    /// </summary>
    public class Inverter : IInverter, Operation.IVisitor
    {
        /// <summary>
        /// Runtime-level inverter that receives each swapped pair as (original, inverse). It is
        /// created once per instance and shared by every `visit` call.
        /// </summary>
        private Delta.Runtime.Inverter inverter;
        /// <summary>
        /// Result slot written by the `visit` overload that `accept` selects and read back by
        /// `invert`. Because the result lives here rather than on the stack, one instance should
        /// handle one `invert` call at a time.
        /// </summary>
        private IOperation iOp;

        public Inverter()
        {
            inverter = new Delta.Runtime.Inverter();
        }

        /// <summary>
        /// Returns null for events that are not operations, and for operations whose `visit` sets
        /// no inverse. Otherwise it returns the operation built by the matching overload.
        /// </summary>
        public Event invert(Event evt)
        {
            // Clearing first keeps a result from an earlier call from being returned when `evt` is
            // not an `IOperation`.
            iOp = null;
            if (evt is IOperation op)
            {
                // `accept` picks the `visit` overload by the runtime type of `op`, and that
                // overload fills `iOp` before control returns here.
                op.accept(this);
            }
            // Casting null to `Event` yields null. A non-null result must be an `Event` at
            // runtime, or the cast throws `InvalidCastException`.
            return (Event)iOp;
        }

        /// <summary>
        /// A create becomes a delete of the same behavior `B` and node `N`. The pair is then passed
        /// to the runtime inverter, original first and inverse second.
        /// </summary>
        public void visit(ConverterBehaviorCreate op)
        {
            iOp = new ConverterBehaviorDelete(op.getB(), op.getN());
            // The cast to `Effect` requires every inverse built in a swapped case to be an
            // `Effect`. The same order, (original, inverse), is used in every such call below.
            inverter.invertOperations(op, (Effect)iOp);
        }

        /// <summary>
        /// The mirror of the create case: a delete becomes a create with the same `B` and `N`, and
        /// goes through the same runtime call.
        /// </summary>
        public void visit(ConverterBehaviorDelete op)
        {
            iOp = new ConverterBehaviorCreate(op.getB(), op.getN());
            inverter.invertOperations(op, (Effect)iOp);
        }

        /// <summary>
        /// Edge initialisation and deinitialisation are not swapped. Each one yields a new
        /// operation of the same kind with the same `B` and `N`, and the runtime inverter is not
        /// called.
        /// </summary>
        public void visit(ConverterBehaviorInitEdges op)
        {
            iOp = new ConverterBehaviorInitEdges(op.getB(), op.getN());
        }

        public void visit(ConverterBehaviorDeinitEdges op)
        {
            iOp = new ConverterBehaviorDeinitEdges(op.getB(), op.getN());
        }

        /// <summary>
        /// The new operation carries the name read from `op` itself, so the result has the same
        /// name as the input.
        /// </summary>
        public void visit(ConverterBehaviorSetName op)
        {
            iOp = new ConverterBehaviorSetName(op.getB(), op.getName());
        }

        /// <summary>
        /// The input, output, trigger and condition add/remove cases for converters do not exchange
        /// add for remove. Each copies `B` and the second argument into an operation of the same
        /// kind.
        /// </summary>
        public void visit(ConverterBehaviorAddInput op)
        {
            iOp = new ConverterBehaviorAddInput(op.getB(), op.getF());
        }

        public void visit(ConverterBehaviorAddOutput op)
        {
            iOp = new ConverterBehaviorAddOutput(op.getB(), op.getF());
        }

        public void visit(ConverterBehaviorAddTrigger op)
        {
            iOp = new ConverterBehaviorAddTrigger(op.getB(), op.getT());
        }

        public void visit(ConverterBehaviorRemoveInput op)
        {
            iOp = new ConverterBehaviorRemoveInput(op.getB(), op.getF());
        }

        public void visit(ConverterBehaviorRemoveOutput op)
        {
            iOp = new ConverterBehaviorRemoveOutput(op.getB(), op.getF());
        }

        public void visit(ConverterBehaviorRemoveTrigger op)
        {
            iOp = new ConverterBehaviorRemoveTrigger(op.getB(), op.getT());
        }

        public void visit(ConverterBehaviorAddCondition op)
        {
            iOp = new ConverterBehaviorAddCondition(op.getB(), op.getT());
        }

        public void visit(ConverterBehaviorRemoveCondition op)
        {
            iOp = new ConverterBehaviorRemoveCondition(op.getB(), op.getT());
        }

        /// <summary>
        /// The three store operations give no inverse, so `invert` returns null for them.
        /// </summary>
        public void visit(ConverterBehaviorStoreSource op)
        {
            iOp = null;
        }

        public void visit(ConverterBehaviorStoreDrain op)
        {
            iOp = null;
        }

        public void visit(ConverterBehaviorStoreTrigger op)
        {
            iOp = null;
        }

        /// <summary>
        /// Drain behaviors follow the converter create/delete pattern: swap the kind, keep `B` and
        /// `N`, and notify the runtime inverter.
        /// </summary>
        public void visit(DrainBehaviorCreate op)
        {
            iOp = new DrainBehaviorDelete(op.getB(), op.getN());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(DrainBehaviorDelete op)
        {
            iOp = new DrainBehaviorCreate(op.getB(), op.getN());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(DrainBehaviorSetName op)
        {
            iOp = new DrainBehaviorSetName(op.getB(), op.getName());
        }

        public void visit(DrainBehaviorAddInput op)
        {
            iOp = new DrainBehaviorAddInput(op.getB(), op.getF());
        }

        public void visit(DrainBehaviorRemoveInput op)
        {
            iOp = new DrainBehaviorRemoveInput(op.getB(), op.getF());
        }

        public void visit(DrainBehaviorAddOutput op)
        {
            iOp = new DrainBehaviorAddOutput(op.getB(), op.getF());
        }

        public void visit(DrainBehaviorRemoveOutput op)
        {
            iOp = new DrainBehaviorRemoveOutput(op.getB(), op.getF());
        }

        public void visit(DrainBehaviorAddTrigger op)
        {
            iOp = new DrainBehaviorAddTrigger(op.getB(), op.getT());
        }

        public void visit(DrainBehaviorRemoveTrigger op)
        {
            iOp = new DrainBehaviorRemoveTrigger(op.getB(), op.getT());
        }

        /// <summary>
        /// Drain conditions are read through `getC`, while converter conditions use `getT`. The
        /// getter differs per operation type.
        /// </summary>
        public void visit(DrainBehaviorAddCondition op)
        {
            iOp = new DrainBehaviorAddCondition(op.getB(), op.getC());
        }

        public void visit(DrainBehaviorRemoveCondition op)
        {
            iOp = new DrainBehaviorRemoveCondition(op.getB(), op.getC());
        }

        /// <summary>
        /// All six edge values (`E`, `P`, name, source, target, visible) are copied in the same
        /// order. This means `EdgeCreate` and `EdgeDelete` carry identical arguments in either
        /// direction.
        /// </summary>
        public void visit(EdgeCreate op)
        {
            iOp = new EdgeDelete(op.getE(), op.getP(), op.getName(), op.getSrc(), op.getTgt(), op.getVisible());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(EdgeDelete op)
        {
            iOp = new EdgeCreate(op.getE(), op.getP(), op.getName(), op.getSrc(), op.getTgt(), op.getVisible());
            inverter.invertOperations(op, (Effect)iOp);
        }

        /// <summary>
        /// Edge name, source, target, type, visibility, location and expression setters all give
        /// null, so `invert` returns null for them.
        /// </summary>
        public void visit(EdgeSetName op)
        {
            iOp = null;
        }

        public void visit(EdgeSetSource op)
        {
            iOp = null;
        }

        public void visit(EdgeSetTarget op)
        {
            iOp = null;
        }

        public void visit(EdgeSetEdgeType op)
        {
            iOp = null;
        }

        public void visit(EdgeSetVisible op)
        {
            iOp = null;
        }

        /// <summary>
        /// A location update is rebuilt from the edge alone, as the same kind of operation.
        /// </summary>
        public void visit(EdgeUpdateLocation op)
        {
            iOp = new EdgeUpdateLocation(op.getE());
        }

        public void visit(EdgeSetLocation op)
        {
            iOp = null;
        }

        public void visit(EdgeSetExpression op)
        {
            iOp = null;
        }

        /// <summary>
        /// The three edge status operations (type success, syntax error, type error) are each
        /// rebuilt as the same kind from `E` alone. None of them touches the runtime inverter.
        /// </summary>
        public void visit(EdgeTypeSuccess op)
        {
            iOp = new EdgeTypeSuccess(op.getE());
        }

        public void visit(EdgeSyntaxError op)
        {
            iOp = new EdgeSyntaxError(op.getE());
        }

        public void visit(EdgeTypeError op)
        {
            iOp = new EdgeTypeError(op.getE());
        }

        /// <summary>
        /// Built from the element alone, as the same kind; the runtime inverter is not called.
        /// </summary>
        public void visit(ElementDelete op)
        {
            iOp = new ElementDelete(op.getElement());
        }

        /// <summary>
        /// A node create becomes a delete carrying `N`, `P`, `T`, the name and visibility. The pair
        /// is then registered with the runtime inverter.
        /// </summary>
        public void visit(NodeCreate op)
        {
            iOp = new NodeDelete(op.getN(), op.getP(), op.getT(), op.getName(), op.getVisible());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(NodeDelete op)
        {
            iOp = new NodeCreate(op.getN(), op.getP(), op.getT(), op.getName(), op.getVisible());
            inverter.invertOperations(op, (Effect)iOp);
        }

        /// <summary>
        /// The four "become" operations each yield the same kind built from `N` only.
        /// </summary>
        public void visit(NodeBecomePool op)
        {
            iOp = new NodeBecomePool(op.getN());
        }

        public void visit(NodeBecomeSource op)
        {
            iOp = new NodeBecomeSource(op.getN());
        }

        public void visit(NodeBecomeDrain op)
        {
            iOp = new NodeBecomeDrain(op.getN());
        }

        public void visit(NodeBecomeConverter op)
        {
            iOp = new NodeBecomeConverter(op.getN());
        }

        /// <summary>
        /// `NodeActualSetName` gives null, whereas `NodeSetName` below builds an operation of the
        /// same kind with the current name.
        /// </summary>
        public void visit(NodeActualSetName op)
        {
            iOp = null;
        }

        public void visit(NodeSetName op)
        {
            iOp = new NodeSetName(op.getN(), op.getName());
        }

        /// <summary>
        /// Node type, location, the four behavior setters, `When`/`Act`/`How` and visibility all
        /// give null.
        /// </summary>
        public void visit(NodeSetNodeType op)
        {
            iOp = null;
        }

        public void visit(NodeSetLocation op)
        {
            iOp = null;
        }

        public void visit(NodeSetPoolBehavior op)
        {
            iOp = null;

        }

        public void visit(NodeSetSourceBehavior op)
        {
            iOp = null;
        }

        public void visit(NodeSetDrainBehavior op)
        {
            iOp = null;
        }

        public void visit(NodeSetConverterBehavior op)
        {
            iOp = null;
        }

        public void visit(NodeSetWhen op)
        {
            iOp = null;
        }

        public void visit(NodeSetAct op)
        {
            iOp = null;
        }

        public void visit(NodeSetHow op)
        {
            iOp = null;
        }

        public void visit(NodeSetVisible op)
        {
            iOp = null;
        }

        /// <summary>
        /// The plain node add/remove operations for triggers, conditions, outputs and inputs keep
        /// their own kind. Only the `NodeActual` variants further down are swapped.
        /// </summary>
        public void visit(NodeAddTrigger op)
        {
            iOp = new NodeAddTrigger(op.getN(), op.getT());
        }

        public void visit(NodeRemoveTrigger op)
        {
            iOp = new NodeRemoveTrigger(op.getN(), op.getT());
        }

        public void visit(NodeAddCondition op)
        {
            iOp = new NodeAddCondition(op.getN(), op.getC());
        }

        public void visit(NodeRemoveCondition op)
        {
            iOp = new NodeRemoveCondition(op.getN(), op.getC());
        }

        public void visit(NodeAddOutput op)
        {
            iOp = new NodeAddOutput(op.getN(), op.getE());
        }

        public void visit(NodeRemoveOutput op)
        {
            iOp = new NodeRemoveOutput(op.getN(), op.getE());
        }

        public void visit(NodeAddInput op)
        {
            iOp = new NodeAddInput(op.getN(), op.getE());
        }

        public void visit(NodeRemoveInput op)
        {
            iOp = new NodeRemoveInput(op.getN(), op.getE());
        }

        /// <summary>
        /// The `NodeActual` input, output, trigger and condition operations are swapped
        /// add-for-remove. Each keeps `N` and the second argument and registers the pair with the
        /// runtime inverter.
        /// </summary>
        public void visit(NodeActualAddInput op)
        {
            iOp = new NodeActualRemoveInput(op.getN(), op.getF());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(NodeActualRemoveInput op)
        {
            iOp = new NodeActualAddInput(op.getN(), op.getF());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(NodeActualAddOutput op)
        {
            iOp = new NodeActualRemoveOutput(op.getN(), op.getF());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(NodeActualRemoveOutput op)
        {
            iOp = new NodeActualAddOutput(op.getN(), op.getF());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(NodeActualAddTrigger op)
        {
            iOp = new NodeActualRemoveTrigger(op.getN(), op.getT());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(NodeActualRemoveTrigger op)
        {
            iOp = new NodeActualAddTrigger(op.getN(), op.getT());
            inverter.invertOperations(op, (Effect)iOp);
        }

        /// <summary>
        /// For `NodeActual` conditions the second argument is read with `getT`, not `getC`.
        /// </summary>
        public void visit(NodeActualAddCondition op)
        {
            iOp = new NodeActualRemoveCondition(op.getN(), op.getT());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(NodeActualRemoveCondition op)
        {
            iOp = new NodeActualAddCondition(op.getN(), op.getT());
            inverter.invertOperations(op, (Effect)iOp);
        }

        /// <summary>
        /// Node behavior operations are rebuilt as the same kind with the same arguments. The
        /// delete case takes only `B`.
        /// </summary>
        public void visit(NodeBehaviorDelete op)
        {
            iOp = new NodeBehaviorDelete(op.getB());
        }

        public void visit(NodeBehaviorSetName op)
        {
            iOp = new NodeBehaviorSetName(op.getB(), op.getName());        
        }

        public void visit(NodeBehaviorAddInput op)
        {
            iOp = new NodeBehaviorAddInput(op.getB(), op.getE());
        }

        public void visit(NodeBehaviorRemoveInput op)
        {
            iOp = new NodeBehaviorRemoveInput(op.getB(), op.getE());
        }

        public void visit(NodeBehaviorAddOutput op)
        {
            iOp = new NodeBehaviorAddOutput(op.getB(), op.getE());
        }

        public void visit(NodeBehaviorRemoveOutput op)
        {
            iOp = new NodeBehaviorRemoveOutput(op.getB(), op.getE());
        }

        public void visit(NodeBehaviorAddTrigger op)
        {
            iOp = new NodeBehaviorAddTrigger(op.getB(), op.getE());
        }

        public void visit(NodeBehaviorRemoveTrigger op)
        {
            iOp = new NodeBehaviorRemoveTrigger(op.getB(), op.getE());
        }

        /// <summary>
        /// Node behavior conditions are read through `getCe`.
        /// </summary>
        public void visit(NodeBehaviorAddCondition op)
        {
            iOp = new NodeBehaviorAddCondition(op.getB(), op.getCe());
        }

        public void visit(NodeBehaviorRemoveCondition op)
        {
            iOp = new NodeBehaviorRemoveCondition(op.getB(), op.getCe());
        }

        /// <summary>
        /// Pool behaviors follow the same create/delete swap as converter, drain and source
        /// behaviors.
        /// </summary>
        public void visit(PoolBehaviorCreate op)
        {
            iOp = new PoolBehaviorDelete(op.getB(), op.getN());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(PoolBehaviorDelete op)
        {
            iOp = new PoolBehaviorCreate(op.getB(), op.getN());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(PoolBehaviorSetName op)
        {
            iOp = new PoolBehaviorSetName(op.getB(), op.getName());
        }

        /// <summary>
        /// The pool `At` and `Max` setters give null.
        /// </summary>
        public void visit(PoolBehaviorSetAt op)
        {
            iOp = null;
        }

        public void visit(PoolBehaviorSetMax op)
        {
            iOp = null;
        }

        /// <summary>
        /// The pool add/remove operations copy `B` and the argument from `getF` or `getT` into the
        /// same kind.
        /// </summary>
        public void visit(PoolBehaviorAddInput op)
        {
            iOp = new PoolBehaviorAddInput(op.getB(), op.getF());
        }

        public void visit(PoolBehaviorRemoveInput op)
        {
            iOp = new PoolBehaviorRemoveInput(op.getB(), op.getF());
        }

        public void visit(PoolBehaviorAddOutput op)
        {
            iOp = new PoolBehaviorAddOutput(op.getB(), op.getF());
        }

        public void visit(PoolBehaviorRemoveOutput op)
        {
            iOp = new PoolBehaviorRemoveOutput(op.getB(), op.getF());
        }

        public void visit(PoolBehaviorAddTrigger op)
        {
            iOp = new PoolBehaviorAddTrigger(op.getB(), op.getT());
        }

        public void visit(PoolBehaviorRemoveTrigger op)
        {
            iOp = new PoolBehaviorRemoveTrigger(op.getB(), op.getT());
        }

        public void visit(PoolBehaviorAddCondition op)
        {
            iOp = new PoolBehaviorAddCondition(op.getB(), op.getT());
        }

        public void visit(PoolBehaviorRemoveCondition op)
        {
            iOp = new PoolBehaviorRemoveCondition(op.getB(), op.getT());
        }

        /// <summary>
        /// Program create and delete are swapped using the program `P` alone.
        /// </summary>
        public void visit(ProgramCreate op)
        {
            iOp = new ProgramDelete(op.getP());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(ProgramDelete op)
        {
            iOp = new ProgramCreate(op.getP());
            inverter.invertOperations(op, (Effect)iOp);

        }

        /// <summary>
        /// Adding and removing elements without a position keep their own kind. Only the positional
        /// variants below are swapped.
        /// </summary>
        public void visit(ProgramAddElement op)
        {
            iOp = new ProgramAddElement(op.getP(), op.getE());
        }

        public void visit(ProgramRemoveElement op)
        {
            iOp = new ProgramRemoveElement(op.getP(), op.getE());
        }

        /// <summary>
        /// The position is carried across unchanged. For example, inserting `E` at position 3
        /// yields `ProgramRemoveElementAt(P, E, 3)`, and that pair goes to the runtime inverter.
        /// </summary>
        public void visit(ProgramInsertElementAt op)
        {
            iOp = new ProgramRemoveElementAt(op.getP(), op.getE(), op.getPos());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(ProgramRemoveElementAt op)
        {
            iOp = new ProgramInsertElementAt(op.getP(), op.getE(), op.getPos());
            inverter.invertOperations(op, (Effect)iOp);
        }

        /// <summary>
        /// Engines are swapped add-for-remove with the same `P` and `E`.
        /// </summary>
        public void visit(ProgramAddEngine op)
        {
            iOp = new ProgramRemoveEngine(op.getP(), op.getE());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(ProgramRemoveEngine op)
        {
            iOp = new ProgramAddEngine(op.getP(), op.getE());
            inverter.invertOperations(op, (Effect)iOp);
        }

        /// <summary>
        /// HUDs are swapped in the same way, using the value from `getHud`.
        /// </summary>
        public void visit(ProgramAddHUD op)
        {
            iOp = new ProgramRemoveHUD(op.getP(), op.getHud());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(ProgramRemoveHUD op)
        {
            iOp = new ProgramAddHUD(op.getP(), op.getHud());
            inverter.invertOperations(op, (Effect)iOp);
        }

        /// <summary>
        /// Source behaviors use the same create/delete swap and runtime registration as the other
        /// behavior kinds.
        /// </summary>
        public void visit(SourceBehaviorCreate op)
        {
            iOp = new SourceBehaviorDelete(op.getB(), op.getN());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(SourceBehaviorDelete op)
        {
            iOp = new SourceBehaviorCreate(op.getB(), op.getN());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(SourceBehaviorSetName op)
        {
            iOp = new SourceBehaviorSetName(op.getB(), op.getName());
        }

        /// <summary>
        /// The source add/remove operations for inputs, outputs and triggers are rebuilt as the
        /// same kind from `B` and the argument.
        /// </summary>
        public void visit(SourceBehaviorAddInput op)
        {
            iOp = new SourceBehaviorAddInput(op.getB(), op.getF());
        }

        public void visit(SourceBehaviorRemoveInput op)
        {
            iOp = new SourceBehaviorRemoveInput(op.getB(), op.getF());
        }

        public void visit(SourceBehaviorAddOutput op)
        {
            iOp = new SourceBehaviorAddOutput(op.getB(), op.getF());
        }

        public void visit(SourceBehaviorRemoveOutput op)
        {
            iOp = new SourceBehaviorRemoveOutput(op.getB(), op.getF());
        }

        public void visit(SourceBehaviorAddTrigger op)
        {
            iOp = new SourceBehaviorAddTrigger(op.getB(), op.getT());
        }

        public void visit(SourceBehaviorRemoveTrigger op)
        {
            iOp = new SourceBehaviorRemoveTrigger(op.getB(), op.getT());
        }

        /// <summary>
        /// Source conditions are read through `getC`, as for drains. The result keeps the same
        /// kind, as the other non-swapped cases do.
        /// </summary>
        public void visit(SourceBehaviorAddCondition op)
        {
            iOp = new SourceBehaviorAddCondition(op.getB(), op.getC());
        }

        public void visit(SourceBehaviorRemoveCondition op)
        {
            iOp = new SourceBehaviorRemoveCondition(op.getB(), op.getC());
        }
    }
}
