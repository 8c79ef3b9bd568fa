/*
 * Control on the Game tab that shows one SpriteInstance as a picture chosen from its own child
 * Sprite nodes by image name and amount. onSetImage and onSetAmount cache the two values and call
 * setSprite. setSprite maps some image names to a different node-name prefix, then shows the child
 * with the highest numeric suffix that does not exceed the amount. setSprite keeps at most one
 * child visible at a time, tracked in theSprite, and the control observes the UI and play
 * notifiers from init until onDelete(VieGame).
 */
using Delta.Game.Play.Interface;
using Delta.Game.Play.Model;
using Godot;
using System;
using Object = Godot.Object;
using Delta.Game.UI.Interface;
using Delta.Game.UI.Model;
using Delta.Game.UI.Runtime;
using Delta.Game.Play.Runtime;
using Delta.Runtime;
using Vie.Debug;

namespace Vie.Play
{
    public class GameSprite : Godot.Control, SpriteInstanceListener, SpriteListener
    {
        private SpriteInstance spriteInstance;
        private Delta.Runtime.Engine engine;
        private Delta.Game.UI.Runtime.Language hudLanguage;
        private Delta.Game.Play.Runtime.Language playLanguage;
        /// <summary>
        /// The child Sprite made visible by the last successful setSprite. It is kept, but hidden,
        /// after a lookup that finds nothing.
        /// </summary>
        private Godot.Sprite theSprite;
        private string imageName;
        /// <summary>
        /// Cached inputs of setSprite. _Ready sets both, so a call to onSetAmount or onSetImage
        /// alone still works with a defined value for the other.
        /// </summary>
        private int amount;


        public override void _Ready()
        {
            imageName = "";
            amount = 0;
        }

        public void init(SpriteInstance spriteInstance, Delta.Runtime.Engine engine, Delta.Game.UI.Runtime.Language hudLanguage, Delta.Game.Play.Runtime.Language playLanguage)
        {
            this.spriteInstance = spriteInstance;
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

        public SpriteInstance getSpriteInstance()
        {
            return spriteInstance;
        }

        public Delta.Game.UI.Model.Sprite getSprite()
        {
            return spriteInstance.sprite;
        }

        public Delta.Game.UI.Runtime.Language getHUDLanguage()
        {
            return hudLanguage;
        }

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

        public void onSetAmount(int amount)
        {
            this.amount = amount;
            setSprite();
        }

        public void onSetLocation(int x, int y)
        {
            var point = new Godot.Vector2(x, y);
            RectPosition = point;
        }

        public void onSetVisible(bool visible)
        {
            Visible = visible;
        }

        public void onSetName(string name)
        {
        }

        public void onSetImage(string imageName)
        {
            this.imageName = imageName;
            setSprite();
        }

        private void setSprite()
        {
            // Some image names are replaced by a different prefix used in the child node names;
            // any other name is used unchanged as the prefix.
            string spriteName = imageName;
            if (imageName == "Bunnies")
            {
                spriteName = "Konijnen";
            } else if (imageName == "Heart")
            {
                spriteName = "Hartje";
            } else if (imageName == "Cows")
            {
                spriteName = "Koeien";
            } else if (imageName == "Bananas")
            {
                spriteName = "Bananen";
            } else if (imageName == "Apples")
            {
                spriteName = "Appels";
            } else if (imageName == "Trees")
            {
                spriteName = "Bomen";
            } else if (imageName == "Factories")
            {
                spriteName = "Fabrieken";
            } else if (imageName == "Warmth")
            {
                spriteName = "Warmte";
            }
            bool success = false;
            // Only amounts from 0 to 999 are looked up; outside that range no sprite is shown.
            if (amount >= 0 && amount < 1000)
            {
                // Searches downwards from the amount to 0 and takes the first child that exists.
                // For example, with amount 7, prefix Appels and children Appels0, Appels1 and
                // Appels5, it checks Appels7 and Appels6 and then shows Appels5. The search costs
                // up to amount + 1 HasNode calls.
                for (int i = amount; i >= 0; i--)
                {
                    string nodeName = spriteName + i;
                    if (HasNode(nodeName))
                    {
                        var curSprite = GetNode<Godot.Sprite>(nodeName);
                        // The previous sprite is hidden before the new one is shown, so when the
                        // same node is found again it still ends up visible.
                        if (theSprite != null)
                        {
                            theSprite.Visible = false;
                        }
                        success = true;
                        curSprite.Visible = true;
                        theSprite = curSprite;
                        break;
                    }
                }
            }
            // When no child matches, the previous sprite is hidden, leaving none of the sprites
            // this code tracks visible.
            if (!success)
            {
                if (theSprite != null)
                {
                    theSprite.Visible = false;
                }
            }
        }
    }
}
