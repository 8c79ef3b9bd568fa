/*
 * Rich text label on the Game tab that shows one LabelInstance as a caption combined with an
 * amount. The text and the amount arrive separately through onSetText and onSetAmount and are
 * cached in curText and curValue. setText rebuilds the centred BBCode after either one changes,
 * and the label observes the UI and play notifiers from init until onDelete(VieGame).
 */
using Delta.Game.Play.Interface;
using Delta.Game.Play.Model;
using Godot;
using System;
using Object = Godot.Object;
using Delta.Game.UI.Interface;
using Delta.Game.UI.Model;
using Delta.Game.UI.Runtime;
using Delta.Runtime;
using Vie.Debug;

namespace Vie.Play
{
    public class GameLabel : Godot.RichTextLabel, LabelInstanceListener, LabelListener
    {
        private LabelInstance labelInstance;
        private Delta.Runtime.Engine engine;
        private Delta.Game.UI.Runtime.Language hudLanguage;
        private Delta.Game.Play.Runtime.Language playLanguage;
        /// <summary>
        /// Cached parts of the displayed text. _Ready sets both to empty so setText can test them
        /// before either callback has run.
        /// </summary>
        private string curText;
        private string curValue;

        public override void _Ready()
        {
            curText = "";
            curValue = "";
        }

        public void init(LabelInstance labelInstance, Delta.Runtime.Engine engine, Delta.Game.UI.Runtime.Language hudLanguage, Delta.Game.Play.Runtime.Language playLanguage)
        {
            this.labelInstance = labelInstance;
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

        public Delta.Game.UI.Runtime.Language getHUDLanguage()
        {
            return hudLanguage;
        }

        public Delta.Game.Play.Runtime.Language getPlayLanguage()
        {
            return playLanguage;
        }

        public Delta.Game.UI.Model.Label getLabel()
        {
            return labelInstance.label;
        }

        public LabelInstance getLabelInstance()
        {
            return labelInstance;
        }

        /// <summary>
        /// The amount is shown in decimal form, so 0 displays as 0 and a negative value keeps its
        /// minus sign.
        /// </summary>
        public void onSetAmount(int amount)
        {
            curValue = amount.ToString();
            setText();
        }

        /// <summary>
        /// Unregisters from both notifiers and detaches from its parent before QueueFree. The
        /// parent must be a Game for the cast to succeed.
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

        public void onSetLocation(int x, int y)
        {
            var point = new Godot.Vector2(x, y);
            RectPosition = point;
        }

        public void onSetText(string text)
        {
            curText = text;
            setText();
        }

        /// <summary>
        /// Joins the cached parts. Text Apples with value 3 gives "Apples : 3", an empty text gives
        /// just 3, an empty value gives just Apples, and both empty give an empty line. The result
        /// is wrapped in center tags so it is shown centred.
        /// </summary>
        private void setText()
        {
            string curAll = "";
            if (curText == "")
            {
                curAll = curValue;
            } else if (curValue == "")
            {
                curAll = curText;
            } else
            {
                curAll = curText + " : " + curValue;
            }
            BbcodeText = "[center]" + curAll + "[/center]";
        }

        public void onSetVisible(bool visible)
        {
            Visible = visible;
        }
    }
}
