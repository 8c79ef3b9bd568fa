using System;
using Delta.Game.Play.Interface;
using Delta.Game.Play.Model;
using Delta.Game.Play.Operation;
using Delta.Game.UI.Operation;
using Delta.LiveMM.RTState.Model;
using Delta.LiveMM.RTState.Operation;
using Delta.Model.DesignSpace;
using Delta.Runtime;
using Delta.Model.BaseType;

namespace Delta.Game.Play.Runtime
{
    /// <summary>
    /// Adds follow-up effects that run after an operation, keeping the game, HUD, engine and shown
    /// amounts consistent with an edit.
    /// </summary>
    public class PostMigrator : IPostMigrator, Operation.IVisitor
    {
        
        private readonly Patcher patcher;

        public PostMigrator(Patcher patcher)
        {
            this.patcher = patcher;
        }

        /// <summary>
        /// This method completes the migration of an ORS Event. Type casting works,
        /// data was copied (unsafely, in terms of consistency) with the OnPreMigrate method.
        /// <br/>
        /// This method is called immediately before switching bindings from the edit-state version of
        /// the <code>Event</code> to its run-time version. This method copies data that can be
        /// modified by the run-time system as well as by this tool, which needs to be handled
        /// carefully. Consistency checks on the data happen after switching the bindings. Therefore,
        /// this method must not execute consistency checks.
        /// </summary>
        public void postMigrate(Event evt)
        {
            // Events that are not play operations are ignored.
            Delta.Game.Play.Operation.IOperation operation = evt as Delta.Game.Play.Operation.IOperation;
            operation?.accept(this);
        }
        
        public void visit(ButtonInstanceCreate op)
        {
            ButtonInstance bi = (ButtonInstance)op.getBi().getObject();
            VieGame game = (VieGame)op.getGame().getObject();
            UI.Model.Button button = (UI.Model.Button)op.getButton().getObject();
            // Registers the new instance in its game under the button it shows, so removal by HUD
            // element can find it later.
            op.addPostEffect(new VieGameAddGameElement(game.getMetaObject(), button.getMetaObject(), bi.getMetaObject()));
        }
        
        public void visit(ButtonInstanceDelete op)
        {
            // nothing
        }

        public void visit(ButtonInstancePress op)
        {
            ButtonInstance bi = (ButtonInstance)op.getBi().getObject();
            // The press is forwarded to the game's engine as a trigger named after the button.
            op.addPostEffect(new MMEngineTrigger(bi.game.engine.getMetaObject(),Patcher.encode(bi.button.name)));
        }

        /// <summary>
        /// Turns a type-free element deletion into the delete operation of its concrete type, which
        /// carries the game and HUD element that the pre-migrator needs.
        /// </summary>
        public void visit(GameElementDelete op)
        {
            GameElement e = (GameElement)op.getE().getObject();
            if (e is SpriteInstance si)
            {
                op.addPostEffect(new SpriteInstanceDelete(si.getMetaObject(), si.game.getMetaObject(), si.sprite.getMetaObject()));
            }
            if (e is LabelInstance li)
            {
                op.addPostEffect(new LabelInstanceDelete(li.getMetaObject(), li.game.getMetaObject(), li.label.getMetaObject()));
            }
            if (e is ButtonInstance bi)
            {
                op.addPostEffect(new ButtonInstanceDelete(bi.getMetaObject(), bi.game.getMetaObject(), bi.button.getMetaObject()));
            }
        }

        public void visit(LabelInstanceCreate op)
        {
            LabelInstance li = (LabelInstance)op.getLi().getObject();
            VieGame game = (VieGame)op.getGame().getObject();
            UI.Model.Label label = (UI.Model.Label)op.getLabel().getObject();
            op.addPostEffect(new VieGameAddGameElement(game.getMetaObject(), label.getMetaObject(), li.getMetaObject()));
        }

        public void visit(LabelInstanceDelete op)
        {
            // nothing
        }
        
        public void visit(LabelInstanceSetAmount op)
        {
            // nothing
        }
        
        public void visit(LabelInstanceUpdate op)
        {
            LabelInstance li = (LabelInstance)op.getLi().getObject();
            // Stays false when the label's name matches no node or the node's state is not a pool,
            // so the label then shows 0.
            bool isPool = false;

            String name = li.label.name;
            MMEngine engine = li.game.engine;
            // Labels are looked up by name in the engine program; a missing node gives null.
            LiveMM.Diagram.Model.Node node = engine.program.getNode(name);
            if (node != null)
            {
                if (engine.state[node] is PoolNodeInstance pnInstance)
                {
                    isPool = true;
                    op.addPostEffect(new LabelInstanceSetAmount(li.getMetaObject(), Patcher.encode(pnInstance.amount)));
                }
            }

            if (!isPool)
            {
                op.addPostEffect(new LabelInstanceSetAmount(li.getMetaObject(), Patcher.encode(0)));
            }
            
        }

        public void visit(SpriteInstanceCreate op)
        {
            SpriteInstance si = (SpriteInstance)op.getSi().getObject();
            VieGame game = (VieGame)op.getGame().getObject();
            UI.Model.Sprite sprite = (UI.Model.Sprite)op.getSprite().getObject();
            op.addPostEffect(new VieGameAddGameElement(game.getMetaObject(), sprite.getMetaObject(), si.getMetaObject()));
        }
        
        public void visit(SpriteInstanceDelete op)
        {
            // nothing
        }
        
        public void visit(SpriteInstanceSetAmount op)
        {
            // nothing
        }
        
        public void visit(SpriteInstanceUpdate op)
        {
            SpriteInstance si = (SpriteInstance)op.getSi().getObject();
            bool isPool = false;

            String name = si.sprite.name;
            MMEngine engine = si.game.engine;
            LiveMM.Diagram.Model.Node node = engine.program.getNode(name);
            // Unlike labels, sprites also require the node type to be Pool before its state is
            // read.
            if (node != null && node.t == NodeT.Pool)
            {
                if (engine.state[node] is PoolNodeInstance pnInstance)
                {
                    isPool = true;
                    op.addPostEffect(new SpriteInstanceSetAmount(si.getMetaObject(), Patcher.encode(pnInstance.amount)));
                }
            }

            if (!isPool)
            {
                op.addPostEffect(new SpriteInstanceSetAmount(si.getMetaObject(), Patcher.encode(0)));
            }
        }
        
        public void visit(VieGameCreate op)
        {
            VieGame game = (VieGame)op.getG().getObject();
            UI.Model.HUD hud = (UI.Model.HUD)op.getHud().getObject();
            MMEngine engine = (MMEngine)op.getEngine().getObject();

            // The game joins the HUD first and then the engine; PreMigrator removes it from both
            // on delete.
            op.addPostEffect(new HUDAddGame(hud.getMetaObject(), game.getMetaObject()));
            op.addPostEffect(new MMEngineAddGame(engine.getMetaObject(), game.getMetaObject()));
        }
        
        public void visit(VieGameDelete op)
        {
            // nothing
        }
        
        /// <summary>
        /// Each kind of HUD element gets a fresh meta object and the create operation of its
        /// matching instance type.
        /// </summary>
        public void visit(VieGameAddElement op)
        {
            VieGame game = (VieGame)op.getG().getObject();
            UI.Model.HUDElement hudElement = (UI.Model.HUDElement)op.getHudElement().getObject();

            if (hudElement is UI.Model.Button b)
            {
                MetaObject<ButtonInstance> bi = patcher.createMetaObject<ButtonInstance>();
                op.addPostEffect(new ButtonInstanceCreate(bi, game.getMetaObject(), b.getMetaObject()));
            }

            if (hudElement is UI.Model.Label l)
            {
                MetaObject<LabelInstance> li = patcher.createMetaObject<LabelInstance>();
                op.addPostEffect(new LabelInstanceCreate(li, game.getMetaObject(), l.getMetaObject()));
            }

            if (hudElement is UI.Model.Sprite s)
            {
                MetaObject<SpriteInstance> si = patcher.createMetaObject<SpriteInstance>();
                op.addPostEffect(new SpriteInstanceCreate(si, game.getMetaObject(), s.getMetaObject()));
            }
        }
        
        public void visit(VieGameRemoveElement op)
        {
            // this edit op should be discarded, we use VieGameRemoveGameElement
            // because this op container the game element that will be used to
            // created and update the game in the run-time case.
            
            VieGame game = (VieGame)op.getG().getObject();
            UI.Model.HUDElement hudElement = (UI.Model.HUDElement)op.getHudElement().getObject();

            // Looks up the element by its HUD element; the indexer throws if the game holds none
            // for it.
            GameElement e = game.elements[hudElement];
            op.addPostEffect(new GameElementDelete(e.getMetaObject()));
        }

        public void visit(VieGameAddGameElement op)
        {
            // the engine migrator create a game instance when a game is created, this is because we do not want meta magement in initialization
            // although, the call to VieGame.addElement is forbidden, see VieGameAddGameElement.execute. This is because we do not want
            // to do meta management during initialization of the run-time game. this however forbids us to use VieGame.addElement and
            // consider incremental addition of new sprites/label (traces like createspriteInstanceX) to the model not understood by ors.
        }

        public void visit(VieGameRemoveGameElement op)
        {
            // nothing
        }
        
        /// <summary>
        /// Every label and sprite whose design name equals the updated name gets the new amount;
        /// several may match, or none.
        /// </summary>
        public void visit(VieGameUpdateAmount op)
        {
            VieGame game = (VieGame)op.getG().getObject();
            String name = op.getName().getValue();
            int amount = op.getAmount().getValue();
            
            foreach (UI.Model.HUDElement hudElement in game.elements.Keys)
            {
                GameElement e = game.elements[hudElement];
                if (e is LabelInstance li && li.label.name == name)
                {
                    op.addPostEffect(new LabelInstanceSetAmount(li.getMetaObject(), Patcher.encode(amount)));
                    
                }

                if (e is SpriteInstance si && si.sprite.name == name)
                {
                    op.addPostEffect(new SpriteInstanceSetAmount(si.getMetaObject(), Patcher.encode(amount)));
                }
            }
            
        }
    }
}
