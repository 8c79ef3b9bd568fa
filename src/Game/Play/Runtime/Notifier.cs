/*
 * Routes runtime operations to registered listeners by visiting each operation and calling only
 * the listeners that concern it. Five lists hold global game listeners, per-game listeners and
 * per-instance listeners for buttons, labels and sprites; the addObserver and removeObserver
 * overloads fill and empty them. notify is the entry point: accept picks the visit overload for
 * the operation's concrete type, which matches listeners by comparing the game or instance held in
 * the operation, and afterwards every per-game listener gets onUpdate. Several operations have no
 * listener, and their visit methods do nothing.
 */
using Delta.Game.Play.Interface;
using Delta.Game.Play.Model;
using Delta.Game.Play.Operation;
using Delta.Model.BaseType;

namespace Delta.Game.Play.Runtime
{
    public class Notifier : Operation.IVisitor
    {
    
        /// <summary>
        /// Told of every game creation and deletion, with no filter by game.
        /// </summary>
        private readonly List<GlobalVieGameListener> globalListeners;
        /// <summary>
        /// Per-game listeners: told of element creation and deletion of their own game, and of an
        /// update after any operation.
        /// </summary>
        private readonly List<VieGameListener> vieGameListeners;
        /// <summary>
        /// Per-instance listeners, matched against the instance held in a delete or set-amount
        /// operation.
        /// </summary>
        private readonly List<ButtonInstanceListener> buttonListeners;
        private readonly List<LabelInstanceListener> labelListeners;
        private readonly List<SpriteInstanceListener> spriteListeners;

        public Notifier()
        {
            globalListeners = new List<GlobalVieGameListener>();
            vieGameListeners = new List<VieGameListener>();
            buttonListeners = new List<ButtonInstanceListener>();
            labelListeners = new List<LabelInstanceListener>();
            spriteListeners = new List<SpriteInstanceListener>();
        }

        /// <summary>
        /// Order matters: the specific callbacks from the visit run first, then onUpdate reaches
        /// each registered VieGameListener whatever its game and whatever the operation, even one
        /// whose visit does nothing, such as ButtonInstancePress.
        /// </summary>
        public void notify(IOperation op)
        {
            op.accept(this);
            foreach (VieGameListener l in vieGameListeners.copy())
            {
                l.onUpdate();
            }
        }
        
        public void addObserver(GlobalVieGameListener listener)
        {
            globalListeners.add(listener);
        }
        
        public void addObserver(ButtonInstanceListener listener)
        {
            buttonListeners.add(listener);
        }
        
        public void addObserver(SpriteInstanceListener listener)
        {
            spriteListeners.add(listener);
        }
        
        public void addObserver(LabelInstanceListener listener)
        {
            labelListeners.add(listener);
        }

        public void addObserver(VieGameListener listener)
        {
            vieGameListeners.add(listener);
        }
        
        public void removeObserver(GlobalVieGameListener listener)
        {
            globalListeners.remove(listener);
        }
        
        public void removeObserver(ButtonInstanceListener listener)
        {
            buttonListeners.remove(listener);
        }
        
        public void removeObserver(SpriteInstanceListener listener)
        {
            spriteListeners.remove(listener);
        }
        
        public void removeObserver(LabelInstanceListener listener)
        {
            labelListeners.remove(listener);
        }

        public void removeObserver(VieGameListener listener)
        {
            vieGameListeners.remove(listener);
        }
        

        
        #region Operation.Notifier Methods
        

        
        public void visit(ButtonInstanceCreate op)
        {
            // The game is resolved from the operation so that only listeners of that game hear
            // about the new button; listeners of other games are skipped.
            ButtonInstance bi = op.getBi().getObject<ButtonInstance>();
            VieGame g = op.getGame().getObject<VieGame>();
            foreach (VieGameListener l in vieGameListeners.copy())
            {
                if (l.getVieGame() == g)
                {
                    l.onButtonInstanceCreate(bi);
                }
            }
        }
        
        public void visit(ButtonInstanceDelete op)
        {
            // Deletion goes to the instance's own listeners, not the game's; onDelete receives the
            // game the button is leaving.
            ButtonInstance bi = op.getBi().getObject<ButtonInstance>();
            VieGame g = op.getGame().getObject<VieGame>();
            foreach (ButtonInstanceListener l in buttonListeners.copy())
            {
                if (l.getButtonInstance() == bi)
                {
                    l.onDelete(g);
                }
            }
        }
        
        /// <summary>
        /// A press reaches no specific listener; notify still sends onUpdate afterwards.
        /// </summary>
        public void visit(ButtonInstancePress op)
        {
            
        }
        
        public void visit(GameElementDelete op)
        {
            // no observer for this event
        }
        
        public void visit(LabelInstanceCreate op)
        {
            LabelInstance li = op.getLi().getObject<LabelInstance>();
            VieGame g = op.getGame().getObject<VieGame>();
            foreach (VieGameListener l in vieGameListeners.copy())
            {
                if (l.getVieGame() == g)
                {
                    l.onLabelInstanceCreate(li);
                    
                }
            }
        }
        
        public void visit(LabelInstanceDelete op)
        {
            LabelInstance li = op.getLi().getObject<LabelInstance>();
            VieGame g = op.getGame().getObject<VieGame>();
            foreach (LabelInstanceListener l in labelListeners.copy())
            {
                if (l.getLabelInstance() == li)
                {
                    l.onDelete(g);
                }
            }
        }
        
        public void visit(LabelInstanceSetAmount op)
        {
            LabelInstance li = op.getLi().getObject<LabelInstance>();
            // The amount is unwrapped from its meta object before the loop, so each matching
            // listener gets a plain int.
            int amount = op.getAmount().getValue();
            foreach (LabelInstanceListener l in labelListeners.copy())
            {
                if (l.getLabelInstance() == li)
                {
                    l.onSetAmount(amount);
                }
            }
        }
        
        public void visit(LabelInstanceUpdate op)
        {
            // no observer for this event
        }
        
        /// <summary>
        /// Mirrors the button and label create cases: only listeners of the operation's game get
        /// onSpriteInstanceCreate.
        /// </summary>
        public void visit(SpriteInstanceCreate op)
        {
            SpriteInstance si = op.getSi().getObject<SpriteInstance>();
            VieGame g = op.getGame().getObject<VieGame>();
            foreach (VieGameListener l in vieGameListeners.copy())
            {
                if (l.getVieGame() == g)
                {
                    l.onSpriteInstanceCreate(si);
                    
                }
            }
        }
        
        public void visit(SpriteInstanceDelete op)
        {
            // Sprite and label deletions follow the button pattern, keyed on the instance rather
            // than the game.
            SpriteInstance si = op.getSi().getObject<SpriteInstance>();
            VieGame g = op.getGame().getObject<VieGame>();
            foreach (SpriteInstanceListener l in spriteListeners.copy())
            {
                if (l.getSpriteInstance() == si)
                {
                    l.onDelete(g);
                }
            }
        }
        
        public void visit(SpriteInstanceSetAmount op)
        {
            // Same flow as the label case: unwrap the amount, then call onSetAmount only on
            // listeners of this sprite instance.
            int amount = op.getAmount().getValue();
            SpriteInstance si = op.getSi().getObject<SpriteInstance>();
            foreach (SpriteInstanceListener l in spriteListeners.copy())
            {
                if (l.getSpriteInstance() == si)
                {
                    l.onSetAmount(amount);
                }
            }
        }
        
        public void visit(SpriteInstanceUpdate op)
        {
            // no observer for this event
        }
        
        public void visit(VieGameCreate op)
        {
            // Every global listener is called, with no filter by game.
            VieGame g = op.getG().getObject<VieGame>();
            foreach (GlobalVieGameListener l in globalListeners.copy())
            {
                l.onVieGameCreate(g);
            }
        }
        
        public void visit(VieGameDelete op)
        {
            // Deletion fans out twice: every global listener first, then per-game listeners of
            // this game only. Example: two global listeners and three per-game listeners, one of
            // them on this game, give two onVieGameDelete(g) calls, then one onVieGameDelete();
            // notify then still sends onUpdate to all three per-game listeners that remain
            // registered.
            VieGame g = op.getG().getObject<VieGame>();
            foreach (GlobalVieGameListener l in globalListeners.copy())
            {
                l.onVieGameDelete(g);
            }

            foreach (VieGameListener l in vieGameListeners.copy())
            {
                if (l.getVieGame() == g)
                {
                    l.onVieGameDelete();
                }
            }
        }
        
        public void visit(VieGameAddElement op)
        {
            // no observer for this event
        }
        
        public void visit(VieGameRemoveElement op)
        {
            // no observer for this event
        }

        public void visit(VieGameAddGameElement op)
        {
            // no observer for this event
        }
        
        public void visit(VieGameRemoveGameElement op)
        {
            // no observer for this event
        }
        
        public void visit(VieGameUpdateAmount op)
        {
            // no observer for this event
        }
        #endregion
    }
}
