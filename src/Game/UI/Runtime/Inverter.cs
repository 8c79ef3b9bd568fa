/*
 * Builds the inverse of a UI operation by double dispatch: invert hands the event to its own
 * accept, which calls back the matching visit overload, and that overload leaves its result in iOp
 * for invert to return. Create/delete and add/remove pairs map to their opposite with the same
 * arguments and also pass the original and the inverse to the runtime Inverter. HUD update
 * operations map to a new operation of the same type, and set operations give no inverse.
 */
using Delta.Game.UI.Operation;
using Delta.Model.DesignSpace;
using Delta.Runtime;

namespace Delta.Game.UI.Runtime
{
    public class Inverter : IInverter, Delta.Game.UI.Operation.IVisitor
    {
        /// <summary>
        /// Runtime-level inverter. Each paired visit hands it the original operation and the
        /// inverse it just built. It is created once per instance and reused across calls.
        /// </summary>
        private Delta.Runtime.Inverter inverter;
        /// <summary>
        /// Result slot written by the visit overloads and read back by invert. It only holds
        /// meaning between the accept call and the return.
        /// </summary>
        private IOperation iOp;

        public Inverter() : base()
        {
            inverter = new Delta.Runtime.Inverter();
        }

        /// <summary>
        /// Returns null for any event that is not an IOperation or whose visit sets no inverse.
        /// Because iOp is a field, calls must not overlap.
        /// </summary>
        public Event invert(Event evt)
        {
            // Cleared first so that a result left by an earlier call cannot be returned for an
            // event that is not an IOperation.
            iOp = null;
            if (evt is IOperation)
                ((IOperation)evt).accept(this);

            // The cast assumes every inverse built by the visits is also an Event; null passes
            // through as null.
            return (Event)iOp;
        }

        /* UI Operations */

        public void visit(ButtonCreate op)
        {
            // Example: creating button B on HUD H inverts to deleting B from H, and the
            // ButtonDelete visit maps back. Inverting twice therefore gives an operation of the
            // original type with the same arguments.
            iOp = new ButtonDelete(op.getB(), op.getHud());
            // The cast requires ButtonDelete to be an Effect, otherwise InvalidCastException is
            // thrown after iOp has already been set.
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(ButtonDelete op)
        {
            iOp = new ButtonCreate(op.getB(), op.getHud());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(ButtonSetName op)
        {
            // Set operations yield no inverse, so invert returns null for them.
            iOp = null;
        }

        public void visit(ButtonSetLocation op)
        {
            iOp = null;
        }

        public void visit(ButtonSetText op)
        {
            iOp = null;
        }

        public void visit(ButtonSetVisible op)
        {
            iOp = null;
        }

        public void visit(HUDCreate op)
        {
            iOp = new HUDDelete(op.getHud(), op.getProgram());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(HUDDelete op)
        {
            iOp = new HUDCreate(op.getHud(), op.getProgram());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(HUDUpdateDelete op)
        {
            // The result here is a fresh operation of the same type built from the same values.
            // Unlike the create/delete pairs, it is not passed to invertOperations.
            iOp = new HUDUpdateDelete(op.getHud(), op.getName());
        }

        public void visit(HUDUpdateName op)
        {
            iOp = new HUDUpdateName(op.getHud(), op.getOName(), op.getNName());
        }

        public void visit(HUDUpdateLocation op)
        {
            iOp = new HUDUpdateLocation(op.getHud(), op.getName(), op.getX(), op.getY());
        }

        public void visit(HUDUpdateType op)
        {
            iOp = new HUDUpdateType(op.getHud(), op.getName(), op.getT());
        }

        public void visit(HUDUpdateWhen op)
        {
            iOp = new HUDUpdateWhen(op.getHud(), op.getName(), op.getWhen());
        }

        public void visit(HUDAddElement op)
        {
            // Same swap pattern as the create/delete pairs: the element stays the same and only
            // the direction flips.
            iOp = new HUDRemoveElement(op.getHud(), op.getE());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(HUDRemoveElement op)
        {
            iOp = new HUDAddElement(op.getHud(), op.getE());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(HUDAddGame op)
        {
            // Adding game G to a HUD inverts to removing G from that same HUD.
            iOp = new HUDRemoveGame(op.getHud(), op.getG());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(HUDRemoveGame op)
        {
            iOp = new HUDAddGame(op.getHud(), op.getG());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(HUDElementDelete op)
        {
            // Rebuilt from the element alone, with no HUD argument and no invertOperations call.
            iOp = new HUDElementDelete(op.getE());
        }

        public void visit(LabelCreate op)
        {
            iOp = new LabelDelete(op.getL(), op.getHud());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(LabelDelete op)
        {
            iOp = new LabelCreate(op.getL(), op.getHud());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(LabelSetName op)
        {
            iOp = null;
        }

        public void visit(LabelSetLocation op)
        {
            iOp = null;
        }

        public void visit(LabelSetText op)
        {
            iOp = null;
        }

        public void visit(LabelSetVisible op)
        {
            iOp = null;
        }

        public void visit(SpriteCreate op)
        {
            iOp = new SpriteDelete(op.getS(), op.getHud());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(SpriteDelete op)
        {
            iOp = new SpriteCreate(op.getS(), op.getHud());
            inverter.invertOperations(op, (Effect)iOp);
        }

        public void visit(SpriteSetName op)
        {
            iOp = null;
        }

        public void visit(SpriteSetImage op)
        {
            iOp = null;
        }

        public void visit(SpriteSetLocation op)
        {
            iOp = null;
        }

        public void visit(SpriteSetVisible op)
        {
            iOp = null;
        }
    }
}
