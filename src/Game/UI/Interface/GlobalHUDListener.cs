/*
 * Contract for an observer that is told whenever a HUD is created or deleted.
 */
using Delta.Game.UI.Model;
using Delta.Runtime;
using Delta.Game.UI.Runtime;

namespace Delta.Game.UI.Interface
{
    public interface GlobalHUDListener
    {
        Engine getEngine();
        Language getHUDLanguage();

        void onHUDCreate(HUD hud);

        void onHUDDelete(HUD hud);
    }

}
