/*
 * Button on the Game tab that shows one ButtonInstance and sends presses back to the engine. After
 * init it observes both the UI and play notifiers. Location, text and visibility callbacks write
 * straight to the Godot button, and a press schedules a ButtonInstancePress on the instance's meta
 * object.
 */
using Godot;
using Delta;
using System;
using Object = Godot.Object;
using Delta.Game.Play.Interface;
using Delta.Game.Play.Model;
using Delta.Game.UI.Interface;
using Delta.Game.UI.Model;
using Delta.Game.UI.Runtime;
using Delta.Game.Play.Operation;
using Delta.Game.Play.Runtime;
using Delta.Game.UI.Operation;
using Delta.Runtime;
using Vie.Debug;

namespace Vie.Play
{
    public class GameButton : Godot.Button, ButtonInstanceListener, ButtonListener
    {
        private ButtonInstance buttonInstance;
        private Delta.Game.UI.Runtime.Language hudLanguage;
        private Delta.Game.Play.Runtime.Language playLanguage;
        private Delta.Runtime.Engine engine;

        public override void _Ready()
        {
        }

        /// <summary>
        /// Registers with both notifiers; onDelete(VieGame) removes both registrations.
        /// </summary>
        public void init(ButtonInstance buttonInstance, Delta.Runtime.Engine engine, Delta.Game.UI.Runtime.Language hudLanguage, Delta.Game.Play.Runtime.Language playLanguage)
        {
            this.buttonInstance = buttonInstance;
            this.engine = engine;
            this.hudLanguage = hudLanguage;
            this.playLanguage = playLanguage;
            hudLanguage.getNotifier().addObserver(this);
            playLanguage.getNotifier().addObserver(this);
        }

        public Delta.Runtime.Engine getEngine()
        {
            return engine;
        }

        public Delta.Game.Play.Runtime.Language getPlayLanguage()
        {
            return playLanguage;
        }

        public Delta.Game.UI.Runtime.Language getHUDLanguage()
        {
            return hudLanguage;
        }

        /// <summary>
        /// Returns the UI model Button behind the instance, read from the instance's button field.
        /// </summary>
        public Delta.Game.UI.Model.Button getButton()
        {
            return buttonInstance.button;
        }

        public Delta.Game.Play.Model.ButtonInstance getButtonInstance()
        {
            return buttonInstance;
        }

        /// <summary>
        /// Press handler that only forwards to doPress, which sends the press through the engine
        /// instead of changing the button itself.
        /// </summary>
        public void OnButtonPressed()
        {
            doPress();
        }

        private void doPress()
        {
            var buttonInstancePress = new ButtonInstancePress(buttonInstance.getMetaObject());
            engine.schedule(buttonInstancePress);
        }

        /// <summary>
        /// Unregisters before removing itself, then detaches from the parent, which is cast to
        /// Game. A parent of any other type throws InvalidCastException.
        /// </summary>
        public void onDelete(VieGame vieGame)
        {
            playLanguage.getNotifier().removeObserver(this);
            hudLanguage.getNotifier().removeObserver(this);
            ((Game)GetParent()).RemoveChild(this);
            QueueFree();
        }

        public void onDelete(Delta.Game.UI.Model.HUD hud)
        {
        }

        public void onSetName(string nodeName)
        {
        }

        /// <summary>
        /// Coordinates are pixels relative to the parent Game control; for example, (40, 120) puts
        /// the button's top-left corner there.
        /// </summary>
        public void onSetLocation(int x, int y)
        {
            var point = new Godot.Vector2(x, y);
            RectPosition = point;
        }

        public void onSetText(string text)
        {
            Text = text;
        }

        public void onSetVisible(bool visible)
        {
            Visible = visible;
        }
    }
}
