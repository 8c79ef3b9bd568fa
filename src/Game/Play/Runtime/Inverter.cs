/*
 * Builds the inverse of a game play operation by visiting it. Each create/delete pair and each
 * add/remove game element pair is swapped, reusing the same meta-objects, and the runtime inverter
 * then receives the original and the new operation together. Operations without generated
 * primitives are mirrored by a fresh instance of the same type with the same arguments. The result
 * is carried in the iOp field between accept and the return in invert.
 */
using Delta.Game.Play.Model;
using Delta.Game.Play.Operation;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.Runtime;

namespace Delta.Game.Play.Runtime {
    public class Inverter : IInverter, Delta.Game.Play.Operation.IVisitor {

        public Inverter() {
            this.inverter = new Delta.Runtime.Inverter();
        }

        /// <summary>
        /// The result is the inverse of the operation visited. A non-operation event returns null.
        /// </summary>
        public Event invert(Event evt) {
            // Cleared first, so an event that is not an operation cannot return the previous
            // call's inverse.
            iOp = null;
            if (evt is IOperation) {
                ((IOperation) evt).accept(this);
            }
            return (Event) iOp;
        }

        public void visit(ButtonInstanceCreate op) {
            iOp = new ButtonInstanceDelete(op.getBi(), op.getGame(), op.getButton());
            // The runtime inverter receives both the original operation, with the primitives the
            // generator attached, and the new inverse as an Effect. The same call follows every
            // swapped create/delete and add/remove pair.
            inverter.invertOperations(op, (Effect) iOp);
        }
            
        public void visit(ButtonInstanceDelete op) {
            iOp = new ButtonInstanceCreate(op.getBi(), op.getGame(), op.getButton());
            inverter.invertOperations(op, (Effect) iOp);
        }
            
        /// <summary>
        /// A press is its own inverse: a new press on the same instance, with nothing passed to the
        /// runtime inverter. The update, AddElement, RemoveElement and UpdateAmount visits below
        /// follow the same pattern.
        /// </summary>
        public void visit(ButtonInstancePress op) {
            iOp = new ButtonInstancePress(op.getBi());
        }
            
        public void visit(GameElementDelete op) {
            iOp = new GameElementDelete(op.getE());
        }
            
        public void visit(LabelInstanceCreate op) {
            iOp = new LabelInstanceDelete(op.getLi(), op.getGame(), op.getLabel());
            inverter.invertOperations(op, (Effect) iOp);
        }
            
        public void visit(LabelInstanceDelete op) {
            iOp = new LabelInstanceCreate(op.getLi(), op.getGame(), op.getLabel());
            inverter.invertOperations(op, (Effect) iOp);
        }
            
        public void visit(LabelInstanceSetAmount op) {
            // No inverse is built for a set-amount operation, so invert returns null for it.
            iOp = null;
        }
            
        public void visit(LabelInstanceUpdate op) {
            iOp = new LabelInstanceUpdate(op.getLi());
        }
            
        public void visit(SpriteInstanceCreate op) {
            iOp = new SpriteInstanceDelete(op.getSi(), op.getGame(), op.getSprite());
            inverter.invertOperations(op, (Effect) iOp);
        }
            
        public void visit(SpriteInstanceDelete op) {
            iOp = new SpriteInstanceCreate(op.getSi(), op.getGame(), op.getSprite());
            inverter.invertOperations(op, (Effect) iOp);
        }
            
        public void visit(SpriteInstanceSetAmount op) {
            iOp = null;
        }
            
        public void visit(SpriteInstanceUpdate op) {
            iOp = new SpriteInstanceUpdate(op.getSi());
        }
            
        public void visit(VieGameCreate op) {
            iOp = new VieGameDelete(op.getG(), op.getHud(), op.getEngine());
            inverter.invertOperations(op, (Effect) iOp);
        }
        
        public void visit(VieGameDelete op) {
            iOp = new VieGameCreate(op.getG(), op.getHud(), op.getEngine());
            inverter.invertOperations(op, (Effect) iOp);
        }
        
        public void visit(VieGameAddElement op) {
            iOp = new VieGameAddElement(op.getG(), op.getHudElement());
        }
            
        public void visit(VieGameRemoveElement op) {
            iOp = new VieGameRemoveElement(op.getG(), op.getHudElement());
        }
            
        public void visit(VieGameAddGameElement op) {
            iOp = new VieGameRemoveGameElement(op.getG(), op.getHudElement(), op.getElement());
            inverter.invertOperations(op, (Effect) iOp);
        }
            
        public void visit(VieGameRemoveGameElement op) {
            iOp = new VieGameAddGameElement(op.getG(), op.getHudElement(), op.getElement());
            inverter.invertOperations(op, (Effect) iOp);
        }
            
        public void visit(VieGameUpdateAmount op) {
            iOp = new VieGameUpdateAmount(op.getG(), op.getName(), op.getAmount());
        }

        private Delta.Runtime.Inverter inverter;
        private IOperation iOp;
    }
}
