/*
 * Keeps a graph node in step with one model label. After init subscribes it to the HUD language's
 * notifier, user drags and close requests become LabelSetLocation and LabelDelete operations
 * scheduled on the engine rather than direct changes. The notifier's callbacks set the cached
 * text, amount and offset, then redraw. The node frees itself only when onDelete arrives, so init
 * must run before any drag, close or callback.
 */
using Delta.Game.UI.Interface;
using Delta.Model.BaseType;
using Delta.Runtime;
using Godot;
using Delta.Game.UI.Runtime;
using Delta.Game.UI.Operation;
using Label = Delta.Game.UI.Model.Label;
using Engine = Delta.Runtime.Engine;

namespace Vie.HUD
{
    /// <summary>
    /// Graph node for one model label. It shows the label's text and the live amount of the pool
    /// it is bound to in the child "Text". User drags send the location to the engine, and engine
    /// updates arrive through onSetLocation.
    /// </summary>
    public class HUDLabel : Godot.GraphNode, LabelListener
    {
        private Label label;
        private Language hudLanguage;
        private Engine engine;
        private string text = "";
        private int amount;

        public Engine getEngine()
        {
            return engine;
        }

        public void init(Language hudLanguage, Label label, Engine engine)
        {
            this.hudLanguage = hudLanguage;
            this.label = label;
            this.engine = engine;

            hudLanguage.getNotifier().addObserver(this);
        }

        public Language getHUDLanguage()
        {
            return hudLanguage;
        }

        public Label getLabel()
        {
            return label;
        }

        public void OnNodeDragged(Vector2 from, Vector2 to)
        {
            // Fractions are truncated toward zero, so a drop at (10.7, 3.2) schedules location
            // (10, 3).
            doSetLocation((int)to.x, (int)to.y);
        }

        public void OnCloseRequest()
        {
            doDelete();
        }

        public void doDelete()
        {
            engine.schedule(new LabelDelete(label.getMetaObject(), label.hud.getMetaObject()));
        }

        private void doSetLocation(int x, int y)
        {
            engine.schedule(new LabelSetLocation(label.getMetaObject(), Patcher.encode(x), Patcher.encode(y)));
        }

        private void show()
        {
            // A label with text "Gold" and amount 5 shows "Gold : 5"; before any callback it shows
            // " : 0".
            GetNode<RichTextLabel>("Text").BbcodeText = text + " : " + amount;
        }

        public void onSetAmount(int amount)
        {
            this.amount = amount;
            show();
        }

        public void onDelete(Delta.Game.UI.Model.HUD hud)
        {
            // Unsubscribing first stops further callbacks from reaching a node that is already
            // queued for freeing.
            hudLanguage.getNotifier().removeObserver(this);

            QueueFree();
        }

        public void onSetName(string nodeName)
        {
        }

        public void onSetLocation(int x, int y)
        {
            Offset = new Vector2(x, y);
        }

        public void onSetText(string text)
        {
            this.text = text;
            show();
        }

        public void onSetVisible(bool visible)
        {
        }
    }
}
