/*
 * Contract for an observer of one label instance that exposes its engine, language and instance,
 * and is told of deletion and amount changes.
 */
using Delta.Game.Play.Model;
using Delta.Game.Play.Runtime;
using Delta.Runtime;
using Delta.Model.BaseType;

namespace Delta.Game.Play.Interface
{
    public interface LabelInstanceListener
    {
        Engine getEngine();
        Language getPlayLanguage();
        LabelInstance getLabelInstance();
        void onDelete(VieGame vieGame);
        void onSetAmount(int amount);
    }

}
