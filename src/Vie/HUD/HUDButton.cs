/*
 * Graph node standing for one button of a design. HUD creates it when the notifier reports the
 * button, and after init it observes the notifier. It turns drags, close requests and presses into
 * scheduled operations. Its position and text change only when the notifier calls back
 * onSetLocation and onSetText, and onDelete unregisters and frees the node.
 */
using Delta.Game.UI.Interface;
using Delta.Model.BaseType;
using Delta.Runtime;
using Delta.Game.UI.Model;
using Godot;
using Delta.Game.UI.Runtime;
using Vie.Machinations;
using Delta.LiveMM.RTState.Operation;
using Delta.Game.UI.Operation;
using Button = Delta.Game.UI.Model.Button;
using Engine = Delta.Runtime.Engine;

namespace Vie.HUD
{
    public class HUDButton : Godot.GraphNode, ButtonListener
    {
        private Button button;
        private Language hudLanguage;
        private Engine engine;

        // Called when the node is added to the scene for the first time.
        // Initialization here
        public override void _Ready()
        {
        }

        public Engine getEngine()
        {
            return engine;
        }

        public void init(Language hudLanguage, Button button, Engine engine)
        {
            this.hudLanguage = hudLanguage;
            this.button = button;
            this.engine = engine;

            hudLanguage.getNotifier().addObserver(this);
        }

        public Language getHUDLanguage()
        {
            return hudLanguage;
        }

        public Button getButton()
        {
            return button;
        }

        /// <summary>
        /// The drag's end point is truncated to ints and sent as an operation; Offset is set from
        /// onSetLocation when the change comes back.
        /// </summary>
        public void OnNodeDragged(Vector2 from, Vector2 to)
        {
            // Update server
            int x = (int)to.x;
            int y = (int)to.y;

            doSetLocation(x, y);
        }

        public void OnCloseRequest()
        {
            doDelete();
        }

        public void OnButtonPressed()
        {
            doTrigger();
        }

        private void doTrigger()
        {
            // Walks up through GraphEdit, HUD and TabContainer to reach the sibling named
            // Mechanics; these casts hold only for that tree layout.
            GraphEdit ge = (GraphEdit)GetParent();
            HUD h = (HUD)ge.GetParent();
            TabContainer tc = (TabContainer)h.GetParent();
            Mechanics m = (Mechanics)tc.GetNode(new NodePath("Mechanics"));
            IMetaObject mmMetaObj = m.getMMEngine().getMetaObject();
            // The trigger carries the button's model name, which the editor picks from nodes whose
            // when is User.
            StringValue name = Patcher.encode(button.name);

            MMEngineTrigger op = new MMEngineTrigger(mmMetaObj, name);
            engine.schedule(op);
        }

        /// <summary>
        /// Public so HUD can delete selected buttons on Backspace; the node stays in place until
        /// onDelete is called back.
        /// </summary>
        public void doDelete()
        {
            IMetaObject buttonMetaObj = button.getMetaObject();
            IMetaObject hudMetaObj = button.hud.getMetaObject();

            ButtonDelete bd = new ButtonDelete(buttonMetaObj, hudMetaObj);
            engine.schedule(bd);
        }

        private void doSetLocation(int x, int y)
        {
            IMetaObject buttonMetaObj = button.getMetaObject();

            IntValue iValX = Patcher.encode(x);
            IntValue iValY = Patcher.encode(y);

            ButtonSetLocation bsl = new ButtonSetLocation(buttonMetaObj, iValX, iValY);
            engine.schedule(bsl);
        }

        public void onDelete(Delta.Game.UI.Model.HUD hud)
        {
            // Unregisters before QueueFree, so later notices do not reach the freed node.
            hudLanguage.getNotifier().removeObserver(this);

            QueueFree();
        }

        public void onSetName(string nodeName)
        {
        }

        public void onSetLocation(int x, int y)
        {
            Vector2 v = new Vector2(x, y);
            Offset = v;
        }

        public void onSetText(string text)
        {
            Godot.Button b = GetNode<Godot.Button>(new NodePath("Button"));
            b.Text = text;
        }

        public void onSetVisible(bool visible)
        {
        }
    }
}
