/*
 * Routes each UI operation to the listeners it concerns through visitor dispatch. notify lets the
 * operation call back the matching visit overload, which resolves the referenced HUD, button,
 * label or sprite and calls the listeners registered for it; afterwards every HUD listener gets
 * onUpdate. Creations go to listeners of the parent HUD, element deletions and property changes go
 * to listeners of the element itself, HUD creation and deletion go to the global listeners, and
 * HUD update operations go to all HUD listeners. Observers are kept in five lists, one per
 * listener kind.
 */
using Delta.Game.UI.Interface;
using Delta.Game.UI.Model;
using Delta.Game.UI.Operation;
using Delta.Model.BaseType;
using System;
using System.Collections.Generic;

namespace Delta.Game.UI.Runtime
{
    /// <summary>
    /// Sends each operation to the listeners it concerns. The loops iterate over a copy of the
    /// list so that a listener may add or remove observers while it is being called.
    /// </summary>
    public class Notifier : Delta.Game.UI.Operation.IVisitor
    {
        /// <summary>
        /// Listeners told about every HUD created or deleted, with no filtering by HUD.
        /// </summary>
        private readonly Delta.Model.BaseType.List<GlobalHUDListener> globalListeners;
        /// <summary>
        /// Per-HUD listeners. The create and HUDDelete visits filter them by comparing getHUD()
        /// with the resolved HUD using ==.
        /// </summary>
        private readonly Delta.Model.BaseType.List<HUDListener> hudListeners;
        private readonly Delta.Model.BaseType.List<ButtonListener> buttonListeners;
        private readonly Delta.Model.BaseType.List<LabelListener> labelListeners;
        private readonly Delta.Model.BaseType.List<SpriteListener> spriteListeners;

        public Notifier() : base()
        {
            this.globalListeners = new Delta.Model.BaseType.List<GlobalHUDListener>();
            this.hudListeners = new Delta.Model.BaseType.List<HUDListener>();
            this.buttonListeners = new Delta.Model.BaseType.List<ButtonListener>();
            this.labelListeners = new Delta.Model.BaseType.List<LabelListener>();
            this.spriteListeners = new Delta.Model.BaseType.List<SpriteListener>();
        }

        public void notify(IOperation op)
        {
            // Specific callbacks run first. onUpdate then follows for every HUD listener,
            // whichever HUD the operation touched, even when the visit itself did nothing.
            op.accept(this);

            foreach (HUDListener l in hudListeners.copy())
                l.onUpdate();
        }

        /// <summary>
        /// Overload resolution on the argument's static type picks the list. An object implementing
        /// several listener interfaces is therefore registered only in the list that matches how it
        /// is passed.
        /// </summary>
        public void addObserver(GlobalHUDListener listener)
        {
            globalListeners.add(listener);
        }

        public void addObserver(ButtonListener listener)
        {
            buttonListeners.add(listener);
        }

        public void addObserver(SpriteListener listener)
        {
            spriteListeners.add(listener);
        }

        public void addObserver(LabelListener listener)
        {
            labelListeners.add(listener);
        }

        public void addObserver(HUDListener listener)
        {
            hudListeners.add(listener);
        }

        /// <summary>
        /// Removal also depends on the static type, so the overload used must match the one the
        /// listener was added with.
        /// </summary>
        public void removeObserver(GlobalHUDListener listener)
        {
            globalListeners.remove(listener);
        }

        public void removeObserver(ButtonListener listener)
        {
            buttonListeners.remove(listener);
        }

        public void removeObserver(SpriteListener listener)
        {
            spriteListeners.remove(listener);
        }

        public void removeObserver(LabelListener listener)
        {
            labelListeners.remove(listener);
        }

        public void removeObserver(HUDListener listener)
        {
            hudListeners.remove(listener);
        }

        public void visit(ButtonCreate op)
        {
            // Both referenced objects are resolved before the loop. Only listeners watching this
            // HUD hear of the new button.
            HUD hud = op.getHud().getObject<HUD>();
            Button b = op.getB().getObject<Button>();

            foreach (HUDListener l in hudListeners.copy())
                if (l.getHUD() == hud)
                    l.onButtonCreate(b);
        }

        public void visit(ButtonDelete op)
        {
            Button b = op.getB().getObject<Button>();
            HUD hud = op.getHud().getObject<HUD>();

            // Deletion goes to the button's own listeners, not to the HUD's listeners, and they
            // receive the HUD the button is removed from.
            foreach (ButtonListener l in buttonListeners.copy())
                if (l.getButton() == b)
                    l.onDelete(hud);
        }

        public void visit(ButtonSetName op)
        {
            Button b = op.getB().getObject<Button>();

            // The value is unwrapped once before the loop, so every matching listener receives the
            // same string.
            String name = op.getName().getValue();

            foreach (ButtonListener l in buttonListeners.copy())
                if (l.getButton() == b)
                    l.onSetName(name);
        }

        public void visit(ButtonSetLocation op)
        {
            Button b = op.getB().getObject<Button>();

            int x = op.getX().getValue();
            int y = op.getY().getValue();

            // Only listeners whose getButton() equals this button by == receive the coordinates;
            // listeners of other buttons are skipped.
            foreach (ButtonListener l in buttonListeners.copy())
                if (l.getButton() == b)
                    l.onSetLocation(x, y);
        }

        public void visit(ButtonSetText op)
        {
            Button b = op.getB().getObject<Button>();

            String text = op.getText().getValue();

            foreach (ButtonListener l in buttonListeners.copy())
                if (l.getButton() == b)
                    l.onSetText(text);
        }

        public void visit(ButtonSetVisible op)
        {
            Button b = op.getB().getObject<Button>();

            bool visible = op.getVisible().getValue();

            foreach (ButtonListener l in buttonListeners.copy())
                if (l.getButton() == b)
                    l.onSetVisible(visible);
        }

        /// <summary>
        /// No specific callback here; listeners only see the onUpdate that notify sends afterwards.
        /// </summary>
        public void visit(HUDElementDelete op)
        {
        }

        public void visit(HUDCreate op)
        {
            HUD hud = op.getHud().getObject<HUD>();

            // Each global listener hears of every new HUD, whichever HUD it is.
            foreach (GlobalHUDListener l in globalListeners.copy())
                l.onHUDCreate(hud);
        }

        /// <summary>
        /// Global listeners hear of every deleted HUD, first; HUD listeners only when they watch
        /// this HUD.
        /// </summary>
        public void visit(HUDDelete op)
        {
            HUD hud = op.getHud().getObject<HUD>();

            foreach (GlobalHUDListener l in globalListeners.copy())
                l.onHUDDelete(hud);

            foreach (HUDListener l in hudListeners.copy())
                if (l.getHUD() == hud)
                    l.onHUDDelete();
        }

        /// <summary>
        /// The HUD update visits resolve the HUD without using the result. They then loop over a
        /// copy of the list, so a listener may add or remove observers during these callbacks.
        /// </summary>
        public void visit(HUDUpdateDelete op)
        {
            String name = op.getName().getValue();

            op.getHud().getObject<HUD>();

            // Unlike the element creation visits, these callbacks are not filtered by HUD, so
            // every HUD listener receives them, whichever HUD it watches.
            foreach (HUDListener l in hudListeners.copy())
                l.onUpdateDelete(name);
        }

        public void visit(HUDUpdateName op)
        {
            StringValue oName = op.getOName();
            StringValue nName = op.getNName();

            String oldName = oName.getValue();
            String newName = nName.getValue();

            op.getHud().getObject<HUD>();

            // Both the old and the new name are unwrapped before the loop, so each listener gets
            // the pair together.
            foreach (HUDListener l in hudListeners.copy())
                l.onUpdateName(oldName, newName);
        }

        public void visit(HUDUpdateType op)
        {
            String name = op.getName().getValue();
            // The raw value is cast to NodeT, so a value of another type throws
            // InvalidCastException before any listener is called.
            NodeT t = (NodeT)op.getT().getValue();

            op.getHud().getObject<HUD>();

            foreach (HUDListener l in hudListeners.copy())
                l.onUpdateType(name, t);
        }

        /// <summary>
        /// Empty, so a location update reaches HUD listeners only through the onUpdate call in
        /// notify.
        /// </summary>
        public void visit(HUDUpdateLocation op)
        {
        }

        public void visit(HUDUpdateWhen op)
        {
            String name = op.getName().getValue();
            // Same cast rule as in the HUDUpdateType visit, here for When; a failed cast stops the
            // notification before any listener runs.
            When when = (When)op.getWhen().getValue();

            op.getHud().getObject<HUD>();

            foreach (HUDListener l in hudListeners.copy())
                l.onUpdateWhen(name, when);
        }

        /// <summary>
        /// The element and game add/remove visits are empty, leaving only the general onUpdate from
        /// notify.
        /// </summary>
        public void visit(HUDAddElement op)
        {
        }

        public void visit(HUDRemoveElement op)
        {
        }

        public void visit(HUDAddGame op)
        {
        }

        public void visit(HUDRemoveGame op)
        {
        }

        public void visit(LabelCreate op)
        {
            HUD hud = op.getHud().getObject<HUD>();
            Label l = op.getL().getObject<Label>();

            // Label creation reaches only listeners of the owning HUD, in the same way as the
            // button and sprite create visits.
            foreach (HUDListener o in hudListeners.copy())
                if (o.getHUD() == hud)
                    o.onLabelCreate(l);
        }

        public void visit(LabelDelete op)
        {
            Label l = op.getL().getObject<Label>();
            HUD hud = op.getHud().getObject<HUD>();

            // Label listeners are matched with == against the resolved label and receive the HUD
            // the label is removed from.
            foreach (LabelListener o in labelListeners.copy())
                if (o.getLabel() == l)
                    o.onDelete(hud);
        }

        public void visit(LabelSetName op)
        {
            Label l = op.getL().getObject<Label>();

            String name = op.getName().getValue();

            foreach (LabelListener o in labelListeners.copy())
                if (o.getLabel() == l)
                    o.onSetName(name);
        }

        public void visit(LabelSetLocation op)
        {
            Label l = op.getL().getObject<Label>();

            int x = op.getX().getValue();
            int y = op.getY().getValue();

            // Coordinates are read once and given unchanged to every listener of this label.
            foreach (LabelListener o in labelListeners.copy())
                if (o.getLabel() == l)
                    o.onSetLocation(x, y);
        }

        public void visit(LabelSetText op)
        {
            Label l = op.getL().getObject<Label>();

            String text = op.getText().getValue();

            foreach (LabelListener o in labelListeners.copy())
                if (o.getLabel() == l)
                    o.onSetText(text);
        }

        public void visit(LabelSetVisible op)
        {
            Label l = op.getL().getObject<Label>();

            bool visible = op.getVisible().getValue();

            foreach (LabelListener o in labelListeners.copy())
                if (o.getLabel() == l)
                    o.onSetVisible(visible);
        }

        public void visit(SpriteCreate op)
        {
            HUD hud = op.getHud().getObject<HUD>();
            Sprite s = op.getS().getObject<Sprite>();

            // Sprite creation, like the other create visits, is reported to the parent HUD's
            // listeners rather than to sprite listeners.
            foreach (HUDListener o in hudListeners.copy())
                if (o.getHUD() == hud)
                    o.onSpriteCreate(s);
        }

        public void visit(SpriteDelete op)
        {
            HUD hud = op.getHud().getObject<HUD>();
            Sprite s = op.getS().getObject<Sprite>();

            // As in the button delete visit, only listeners of this sprite are told, and the HUD
            // is passed along.
            foreach (SpriteListener o in spriteListeners.copy())
                if (o.getSprite() == s)
                    o.onDelete(hud);
        }

        public void visit(SpriteSetName op)
        {
            Sprite s = op.getS().getObject<Sprite>();

            String name = op.getName().getValue();

            foreach (SpriteListener o in spriteListeners.copy())
                if (o.getSprite() == s)
                    o.onSetName(name);
        }

        public void visit(SpriteSetImage op)
        {
            Sprite sprite = op.getS().getObject<Sprite>();

            String image = op.getImage().getValue();

            // The image value is a string handed unchanged to each listener of this sprite.
            foreach (SpriteListener o in spriteListeners.copy())
                if (o.getSprite() == sprite)
                    o.onSetImage(image);
        }

        public void visit(SpriteSetLocation op)
        {
            Sprite s = op.getS().getObject<Sprite>();

            int x = op.getX().getValue();
            int y = op.getY().getValue();

            foreach (SpriteListener o in spriteListeners.copy())
                if (o.getSprite() == s)
                    o.onSetLocation(x, y);
        }

        public void visit(SpriteSetVisible op)
        {
            Sprite s = op.getS().getObject<Sprite>();

            bool visible = op.getVisible().getValue();

            // Listeners of other sprites are skipped. If none match, nothing is called here and
            // only the onUpdate from notify follows.
            foreach (SpriteListener o in spriteListeners.copy())
                if (o.getSprite() == s)
                    o.onSetVisible(visible);
        }
    }
}
