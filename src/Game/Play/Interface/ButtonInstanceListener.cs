/*
 * Contract for an observer of one button instance that exposes its engine, play language and
 * instance, and is told of deletion.
 */
using Delta.Game.Play.Model;
using Delta.Game.Play.Runtime;
using Delta.Runtime;

namespace Delta.Game.Play.Interface
{
    public interface ButtonInstanceListener
    {
        Engine getEngine();
        Language getPlayLanguage();
        ButtonInstance getButtonInstance();
        void onDelete(VieGame vieGame);
    }

}
