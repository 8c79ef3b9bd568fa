/*
 * Contract for an observer that is told whenever a VieGame is created or deleted, and that exposes
 * its engine and play language.
 */
using Delta.Game.Play.Model;
using Delta.Game.Play.Runtime;
using Delta.Runtime;

namespace Delta.Game.Play.Interface
{
    public interface GlobalVieGameListener
    {
        Engine getEngine();
        Language getPlayLanguage();

        void onVieGameCreate(VieGame vieGame);

        void onVieGameDelete(VieGame vieGame);
    }

}
