/*
 * Keeps a graph node in step with one model sprite. After init subscribes it to the HUD language's
 * notifier, user drags and close requests become SpriteSetLocation and SpriteDelete operations
 * scheduled on the engine rather than direct changes. The notifier's callbacks set the cached
 * image, amount and offset, then redraw. The node frees itself only when onDelete arrives, so init
 * must run before any drag, close or callback.
 */
using Delta.Game.UI.Interface;
using Delta.Model.BaseType;
using Delta.Runtime;
using Godot;
using Delta.Game.UI.Runtime;
using Delta.Game.UI.Operation;
using Sprite = Delta.Game.UI.Model.Sprite;
using Engine = Delta.Runtime.Engine;

namespace Vie.HUD
{
    /// <summary>
    /// Graph node for one model sprite. It shows the sprite's image and the live amount of the pool
    /// it is bound to in the child "Text". User drags send the location to the engine, and engine
    /// updates arrive through onSetLocation.
    /// </summary>
    public class HUDSprite : Godot.GraphNode, SpriteListener
    {
        private Sprite sprite;
        private Language hudLanguage;
        private Engine engine;
        private string image = "";
        private int amount;

        public Engine getEngine()
        {
            return engine;
        }

        public void init(Language hudLanguage, Sprite sprite, Engine engine)
        {
            this.hudLanguage = hudLanguage;
            this.sprite = sprite;
            this.engine = engine;

            hudLanguage.getNotifier().addObserver(this);
        }

        public Language getHUDLanguage()
        {
            return hudLanguage;
        }

        public Sprite getSprite()
        {
            return sprite;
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
            engine.schedule(new SpriteDelete(sprite.getMetaObject(), sprite.hud.getMetaObject()));
        }

        private void doSetLocation(int x, int y)
        {
            engine.schedule(new SpriteSetLocation(sprite.getMetaObject(), Patcher.encode(x), Patcher.encode(y)));
        }

        private void show()
        {
            // A sprite with image "coin" and amount 3 shows "coin x 3"; before any callback it
            // shows " x 0".
            GetNode<RichTextLabel>("Text").BbcodeText = image + " x " + amount;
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

        public void onSetName(string name)
        {
        }

        public void onSetLocation(int x, int y)
        {
            Offset = new Vector2(x, y);
        }

        public void onSetImage(string image)
        {
            this.image = image;
            show();
        }

        public void onSetVisible(bool visible)
        {
        }
    }
}
