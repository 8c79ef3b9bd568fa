/*
 * Game tab control that mirrors play-time instances as child controls. init stores the engine and
 * both languages and adds the control as an observer to the play notifier. Each
 * on...InstanceCreate callback instances the matching scene, adds it as a child and then
 * initialises it with the instance model, while onDelete and onVieGameDelete undo the registration
 * and remove the tab from its TabContainer.
 */
using Delta.Game.Play.Interface;
using Delta.Game.Play.Model;
using Godot;
using Vie.Debug;
using Delta;
using Delta.LiveMM.RTState.Model;
using Delta.Game.Play.Runtime;
using Delta.Game.UI.Runtime;
using Delta.Runtime;
using Timer = Godot.Timer;
using SpriteInstance = Delta.Game.Play.Model.SpriteInstance;

namespace Vie.Play
{
    public class Game : Godot.Control, VieGameListener
    {
        private Delta.Runtime.Engine engine;
        private Delta.Game.Play.Runtime.Language playLanguage;
        private Delta.Game.UI.Runtime.Language hudLanguage;
        private VieGame vieGame;
        Output output;

        /// <summary>
        /// Each created instance gets its own instance of one of these scenes.
        /// </summary>
        PackedScene packedGameButtonScene = ResourceLoader.Load<PackedScene>("res://Play/GameButton.tscn");
        PackedScene packedGameLabelScene = ResourceLoader.Load<PackedScene>("res://Play/GameLabel.tscn");
        PackedScene packedGameSpriteScene = ResourceLoader.Load<PackedScene>("res://Play/GameSprite.tscn");

        public override void _Ready()
        {
        }

        /// <summary>
        /// Only the play notifier is observed here. Each child control registers with both the UI
        /// and play notifiers in its own init.
        /// </summary>
        public void init(Delta.Game.Play.Runtime.Language playLanguage, Delta.Game.UI.Runtime.Language hudLanguage, VieGame vieGame, Delta.Runtime.Engine engine, Output output)
        {
            this.playLanguage = playLanguage;
            this.hudLanguage = hudLanguage;
            this.engine = engine;
            this.vieGame = vieGame;
            this.output = output;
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

        /// <summary>
        /// Both delete paths unregister first, then detach from the TabContainer at once and free
        /// the node with QueueFree, which Godot carries out at the end of the frame. The parent
        /// must be a TabContainer, or the cast in GetParent fails.
        /// </summary>
        public virtual void onDelete()
        {
            output.writeError("Delete Game");
            playLanguage.getNotifier().removeObserver(this);
            GetParent<TabContainer>().RemoveChild(this);
            QueueFree();
        }

        public VieGame getVieGame()
        {
            return vieGame;
        }

        public void onVieGameDelete()
        {
            output.write("Delete Game");
            playLanguage.getNotifier().removeObserver(this);
            GetParent<TabContainer>().RemoveChild(this);
            QueueFree();
        }

        public void onUpdate()
        {
        }

        /// <summary>
        /// Each child is added before init, so its _Ready, which resets cached values in GameLabel
        /// and GameSprite, runs before it is registered for updates.
        /// </summary>
        public void onLabelInstanceCreate(Delta.Game.Play.Model.LabelInstance label)
        {
            output.write("Create LabelInstance");
            var gameLabelScene = packedGameLabelScene.Instance<GameLabel>();
            AddChild(gameLabelScene);
            gameLabelScene.init(label, engine, hudLanguage, playLanguage);
        }

        public void onButtonInstanceCreate(Delta.Game.Play.Model.ButtonInstance button)
        {
            output.write("Create ButtonInstance");
            var gameButtonScene = packedGameButtonScene.Instance<GameButton>();
            AddChild(gameButtonScene);
            gameButtonScene.init(button, engine, hudLanguage, playLanguage);
        }

        public void onSpriteInstanceCreate(Delta.Game.Play.Model.SpriteInstance sprite)
        {
            output.write("Create SpriteInstance");
            var gameSpriteScene = packedGameSpriteScene.Instance<GameSprite>();
            AddChild(gameSpriteScene);
            gameSpriteScene.init(sprite, engine, hudLanguage, playLanguage);
        }
    }
}
