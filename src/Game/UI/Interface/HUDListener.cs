/*
 * Contract for an observer of one HUD that exposes its engine, language and HUD. It is told of
 * deletion, updates and new labels, buttons and sprites, and of renames, type, when and deletion
 * updates, each keyed by node name.
 */
using Delta.Game.UI.Model;
using Delta.Runtime;
using Delta.Game.UI.Runtime;

namespace Delta.Game.UI.Interface
{
    public interface HUDListener
    {
        Engine getEngine();
        Language getHUDLanguage();

        void onHUDDelete();
        HUD getHUD();
        void onUpdate();
        void onLabelCreate(Label label);
        void onButtonCreate(Button button);
        void onSpriteCreate(Sprite sprite);
        void onUpdateName(string oldName, string newName);
        void onUpdateType(string nodeName, NodeT type);
        void onUpdateWhen(string nodeName, When when);
        void onUpdateDelete(string nodeName);
    }

}
