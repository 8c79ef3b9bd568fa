/*
 * Contract for an observer of one HUD sprite that is told of deletion and of location, visibility,
 * name and image changes; it gets an image where buttons and labels get text.
 */
using Delta.Game.UI.Model;
using Delta.Runtime;
using Delta.Game.UI.Runtime;

namespace Delta.Game.UI.Interface
{
    public interface SpriteListener
    {
        Engine getEngine();
        Language getHUDLanguage();
        Sprite getSprite();

        void onDelete(HUD hud);
        void onSetLocation(int x, int y);
        void onSetVisible(bool visible);

        void onSetName(string name);
        void onSetImage(string image);
    }

}
