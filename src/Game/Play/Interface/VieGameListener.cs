/*
 * Contract for an observer of one VieGame that exposes its engine, play language and game, and is
 * told of deletion, updates, and newly created label, button and sprite instances.
 */
using Delta.Game.Play.Model;
using Delta.Game.Play.Runtime;
using Delta.Runtime;

namespace Delta.Game.Play.Interface
{
    public interface VieGameListener
    {
        Engine getEngine();
        Language getPlayLanguage();

        void onVieGameDelete();
        VieGame getVieGame();
        void onUpdate();
        void onLabelInstanceCreate(LabelInstance label);
        void onButtonInstanceCreate(ButtonInstance button);
        void onSpriteInstanceCreate(SpriteInstance sprite);
    }

}
