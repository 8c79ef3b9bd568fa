/*
 * Contract for an observer of one HUD label that exposes its engine, language and label, and is
 * told of deletion and of name, location, text or visibility changes.
 */
using Delta.Game.UI.Model;
using Delta.Runtime;
using Delta.Game.UI.Runtime;

namespace Delta.Game.UI.Interface
{
    public interface LabelListener
    {
        Engine getEngine();
        Language getHUDLanguage();
        Label getLabel();
        void onDelete(HUD hud);
        void onSetName(string nodeName);
        void onSetLocation(int x, int y);
        void onSetText(string text);
        void onSetVisible(bool visible);
    }

}
