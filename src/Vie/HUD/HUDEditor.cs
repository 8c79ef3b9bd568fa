using Godot;
using Delta.Game.UI.Model;
using Delta.Runtime;
using Delta.Game.UI.Operation;
using Delta.Game.UI.Interface;
using Delta.Game.UI.Runtime;
using Delta.Model.BaseType;
using Vie;
using Vie.Machinations;
using Button = Delta.Game.UI.Model.Button;
using Sprite = Delta.Game.UI.Model.Sprite;
using Engine = Delta.Runtime.Engine;

namespace Vie.HUD
{
    /// <summary>
    /// Property panel for one element at a time. At most one of button, label and sprite is
    /// non-null, and every handler branches on the first non-null one.
    /// </summary>
    public class HUDEditor : Godot.Panel, ButtonListener, SpriteListener, LabelListener
    {
        /// <summary>
        /// Kept sorted so that item index i in an option button equals list index i. OnNodeSelected
        /// and onSetName rely on this.
        /// </summary>
        private readonly List<string> poolNodeNames = new List<string>();
        private readonly List<string> userNodeNames = new List<string>();
        private readonly List<string> imageNames = new List<string>();

        private Button button;
        private Delta.Game.UI.Model.Label label;
        private Sprite sprite;
        private Engine engine;
        private Language hudLanguage;
        /// <summary>
        /// Guards against registering more than once across repeated init calls. Each listener
        /// interface is registered separately.
        /// </summary>
        private bool isBound = false;

        // Widgets
        private OptionButton nameOptionButton;
        private RichTextLabel editorLabel;
        private RichTextLabel textLabel;
        private LineEdit textLineEdit;
        private RichTextLabel imageLabel;
        private OptionButton imageOptionButton;
        private CheckBox visibleCheckBox;

        // Called when the node is added to the scene for the first time.
        // Initialization here
        public override void _Ready()
        {
            editorLabel = GetNode<RichTextLabel>(new NodePath("EditorLabel"));
            nameOptionButton = GetNode<OptionButton>(new NodePath("Name"));
            textLabel = GetNode<RichTextLabel>(new NodePath("TextLabel"));
            textLineEdit = GetNode<LineEdit>(new NodePath("Text"));
            imageLabel = GetNode<RichTextLabel>(new NodePath("ImageLabel"));
            imageOptionButton = GetNode<OptionButton>(new NodePath("Image"));
            visibleCheckBox = GetNode<CheckBox>(new NodePath("Visible"));

            loadImagePaths();
        }

        public void initSprite(Engine engine, Language hudLanguage, Sprite s)
        {
            this.engine = engine;
            this.hudLanguage = hudLanguage;

            // Check if we are bound to observe changes in sprite or button
            if (!isBound)
            {
                Notifier n = hudLanguage.getNotifier();
                n.addObserver((ButtonListener)this);        // ButtonListener
                n.addObserver((LabelListener)this);         // LabelListener
                n.addObserver((SpriteListener)this);        // SpriteListener

                isBound = true;
            }

            // Set equipped object and resets UI to initial state
            this.sprite = s;
            // Clearing the other targets matters because handlers test button, sprite and label in
            // a fixed order.
            this.label = null;
            this.button = null;

            editorLabel.BbcodeText = "[b]Sprite Editor[/b]";

            // Show/Hide Properties
            textLabel.Visible = false;
            textLineEdit.Visible = false;
            imageLabel.Visible = true;
            imageOptionButton.Visible = true;

            // Poll data from object
            updateNodeNames();
            onSetName(sprite.name);
            onSetImage(sprite.image);
            onSetVisible(sprite.visible);
        }

        public void initLabel(Engine engine, Language hudLanguage, Delta.Game.UI.Model.Label l)
        {
            this.engine = engine;
            this.hudLanguage = hudLanguage;

            // Check if we are bound to observe changes in sprite or button
            if (!isBound)
            {
                Notifier n = hudLanguage.getNotifier();
                n.addObserver((ButtonListener)this);        // ButtonListener
                n.addObserver((LabelListener)this);         // LabelListener
                n.addObserver((SpriteListener)this);        // SpriteListener

                isBound = true;
            }

            // Set equipped object and resets UI to initial state
            this.label = l;
            this.sprite = null;
            this.button = null;

            editorLabel.BbcodeText = "[b]Label Editor[/b]";

            // Show/Hide Properties
            textLabel.Visible = true;
            textLineEdit.Visible = true;
            imageLabel.Visible = false;
            imageOptionButton.Visible = false;

            // Poll data from object
            updateNodeNames();
            onSetName(label.name);
            onSetText(label.text);
            onSetVisible(label.visible);
        }

        public void initButton(Engine engine, Language hudLanguage, Button b)
        {
            this.engine = engine;
            this.hudLanguage = hudLanguage;

            // Check if we are bound to observe changes in sprite or button
            if (!isBound)
            {
                Notifier n = hudLanguage.getNotifier();
                n.addObserver((ButtonListener)this);        // ButtonListener
                n.addObserver((LabelListener)this);         // LabelListener
                n.addObserver((SpriteListener)this);        // SpriteListener

                isBound = true;
            }

            // Set equipped object and resets UI to initial state
            this.button = b;
            this.sprite = null;
            this.label = null;

            editorLabel.BbcodeText = "[b]Button Editor[/b]";

            // Show/Hide Properties
            textLabel.Visible = true;
            textLineEdit.Visible = true;
            imageLabel.Visible = false;
            imageOptionButton.Visible = false;

            // Poll data from object
            updateNodeNames();
            onSetName(button.name);
            onSetText(button.text);
            onSetVisible(button.visible);
        }

        public void loadImagePaths()
        {
            // Called from _Ready, so at that point the HUD's parent must already be a TabContainer
            // holding a "Mechanics" node.
            Mechanics m = GetParent<HUD>().GetParent<TabContainer>().GetNode<Mechanics>(new NodePath("Mechanics"));
            string[] poolNames = m.getTheme().getPoolNames();

            // Reset OptionButton
            while (imageOptionButton.Items.Count > 0)
            {
                // Removes index 0 repeatedly until the widget is empty.
                imageOptionButton.RemoveItem(0);
            }

            imageNames.Clear();

            // Poll data from object
            imageNames.AddRange(poolNames);
            // The sort keeps widget indices aligned with imageNames for OnImageSelected.
            imageNames.Sort();      // Ascending order (A - Z)

            // Populate OptionButton
            foreach (string pool in imageNames)
            {
                imageOptionButton.AddItem(pool);
            }

            if (sprite != null)
            {
                onSetImage(sprite.image);
            }
        }

        private void updateNodeNames()
        {
            // Sprites and labels choose among pool nodes. Buttons choose among user-triggered
            // nodes.
            List<string> nodeNames = null;

            if (sprite != null)
            {
                nodeNames = poolNodeNames;
            }
            else if (label != null)
            {
                nodeNames = poolNodeNames;
            }
            else if (button != null)
            {
                nodeNames = userNodeNames;
            }
            else
            {
                // With no target, the widget is left unchanged.
                return;
            }

            // Reset OptionButton
            while (nameOptionButton.Items.Count > 0)
            {
                nameOptionButton.RemoveItem(0);
            }

            // Populate OptionButton
            foreach (string name in nodeNames)
            {
                nameOptionButton.AddItem(name);
            }

            if (button != null)
            {
                onSetName(button.name);
            }
            else if (sprite != null)
            {
                onSetName(sprite.name);
            }
            else if (label != null)
            {
                onSetName(label.name);
            }
        }

        public void onUpdateName(string oldName, string newName)
        {
            // Check if changed name is present in pool node names array
            if (poolNodeNames.Contains(oldName))
            {
                poolNodeNames.remove(oldName);
                poolNodeNames.add(newName);
            }

            // Sorts unconditionally so list order stays alignable with the widget.
            poolNodeNames.Sort();

            // Check if changed name is present in user node names array
            if (userNodeNames.Contains(oldName))
            {
                userNodeNames.remove(oldName);
                userNodeNames.add(newName);
            }

            userNodeNames.Sort();

            // Refresh visually unless option is none or node is missing
            updateNodeNames();
        }

        /// <summary>
        /// Keeps the rule that a name is in poolNodeNames exactly when its type is Pool.
        /// </summary>
        public void onUpdateType(string nodeName, NodeT type)
        {
            // Check if updated node is in pool node names
            if (poolNodeNames.Contains(nodeName))
            {
                // Check if updated node type is not a pool node
                if (type != NodeT.Pool)
                {
                    // Remove updated node from pool node names
                    poolNodeNames.remove(nodeName);
                }
            }
            else
            {
                // Check if updated node is the newly created pool node
                if (type == NodeT.Pool)
                {
                    // Add missing difference to populate node names
                    poolNodeNames.add(nodeName);
                }
            }

            poolNodeNames.Sort();

            // Refresh visually unless option is none or node is missing
            updateNodeNames();
        }

        /// <summary>
        /// Keeps the rule that a name is in userNodeNames exactly when its When value is User.
        /// </summary>
        public void onUpdateWhen(string nodeName, When when)
        {
            // Check if updated node is in user node names
            if (userNodeNames.Contains(nodeName))
            {
                // Check if updated when type is not a user node
                if (when != When.User)
                {
                    // Remove updated node from user node names
                    userNodeNames.remove(nodeName);
                }
            }
            else
            {
                // Check if updated node is the newly created user node
                if (when == When.User)
                {
                    // Add missing difference to populate node names
                    userNodeNames.add(nodeName);
                }
            }

            userNodeNames.Sort();

            // Refresh visually unless option is none or node is missing
            updateNodeNames();
        }

        public void onUpdateDelete(string nodeName)
        {
            // Check if updated node is in pool node names
            if (poolNodeNames.Contains(nodeName))
            {
                // Remove updated node from pool node names
                poolNodeNames.remove(nodeName);
            }

            // Check if updated node is in user node names
            if (userNodeNames.Contains(nodeName))
            {
                // Remove updated node from user node names
                userNodeNames.remove(nodeName);
            }

            poolNodeNames.Sort();
            userNodeNames.Sort();

            // Refresh visually unless option is none or node is missing
            updateNodeNames();
        }

        public Engine getEngine()
        {
            return engine;
        }

        public Language getHUDLanguage()
        {
            return hudLanguage;
        }

        public Delta.Game.UI.Model.Label getLabel()
        {
            return label;
        }

        public Sprite getSprite()
        {
            return sprite;
        }

        public Button getButton()
        {
            return button;
        }

        public void OnImageSelected(int imageIndex)
        {
            if (sprite != null)
            {
                // ElementAt throws if the index is outside imageNames.
                string imageName = imageNames.ElementAt(imageIndex);
                doSpriteSetImage(imageName);
            }
        }

        public void OnTextEntered(string text)
        {
            if (button != null)
            {
                doButtonSetText(text);
            }
            else if (label != null)
            {
                doLabelSetText(text);
            }
        }

        public void OnVisibleToggled(bool toggled)
        {
            if (button != null)
            {
                doButtonSetVisible(toggled);
            }
            else if (sprite != null)
            {
                doSpriteSetVisible(toggled);
            }
            else if (label != null)
            {
                doLabelSetVisible(toggled);
            }
        }

        private void doButtonSetText(string text)
        {
            IMetaObject buttonMetaObj = button.getMetaObject();
            StringValue iValt = Patcher.encode(text);

            ButtonSetText bst = new ButtonSetText(buttonMetaObj, iValt);
            engine.schedule(bst);
        }

        private void doLabelSetText(string text)
        {
            IMetaObject labelMetaObj = label.getMetaObject();
            StringValue iValt = Patcher.encode(text);

            LabelSetText lst = new LabelSetText(labelMetaObj, iValt);
            engine.schedule(lst);
        }

        private void doButtonSetVisible(bool visible)
        {
            IMetaObject buttonMetaObj = button.getMetaObject();
            BoolValue iValv = Patcher.encode(visible);

            ButtonSetVisible bsv = new ButtonSetVisible(buttonMetaObj, iValv);
            engine.schedule(bsv);
        }

        private void doSpriteSetVisible(bool visible)
        {
            IMetaObject spriteMetaObj = sprite.getMetaObject();
            BoolValue iValv = Patcher.encode(visible);

            SpriteSetVisible ssv = new SpriteSetVisible(spriteMetaObj, iValv);
            engine.schedule(ssv);
        }

        private void doLabelSetVisible(bool visible)
        {
            IMetaObject labelMetaObj = label.getMetaObject();
            BoolValue iValv = Patcher.encode(visible);

            LabelSetVisible lsv = new LabelSetVisible(labelMetaObj, iValv);
            engine.schedule(lsv);
        }

        private void doSpriteSetName(string nodeName)
        {
            IMetaObject spriteMetaObj = sprite.getMetaObject();
            StringValue iStr = new StringValue(nodeName);

            SpriteSetName ssn = new SpriteSetName(spriteMetaObj, iStr);
            engine.schedule(ssn);
        }

        private void doLabelSetName(string nodeName)
        {
            IMetaObject labelMetaObj = label.getMetaObject();
            StringValue iStr = new StringValue(nodeName);

            LabelSetName lsn = new LabelSetName(labelMetaObj, iStr);
            engine.schedule(lsn);
        }

        private void doButtonSetName(string nodeName)
        {
            IMetaObject buttonMetaObj = button.getMetaObject();
            StringValue iStr = new StringValue(nodeName);

            ButtonSetName bsn = new ButtonSetName(buttonMetaObj, iStr);
            engine.schedule(bsn);
        }

        private void doSpriteSetImage(string imageName)
        {
            IMetaObject spriteMetaObj = sprite.getMetaObject();
            StringValue iStr = new StringValue(imageName);

            SpriteSetImage ssi = new SpriteSetImage(spriteMetaObj, iStr);
            engine.schedule(ssi);
        }

        public void OnNodeSelected(int nodeIndex)
        {
            if (button != null)
            {
                // Indexes the same sorted list that filled the widget.
                string name = userNodeNames.ElementAt(nodeIndex);
                doButtonSetName(name);
            }
            else if (sprite != null)
            {
                string name = poolNodeNames.ElementAt(nodeIndex);
                doSpriteSetName(name);
            }
            else if (label != null)
            {
                string name = poolNodeNames.ElementAt(nodeIndex);
                doLabelSetName(name);
            }
        }

        public void onDelete(Delta.Game.UI.Model.HUD hud)
        {
            // The HUD was deleted, so the target is cleared. Selected = -1 shows no item.
            sprite = null;
            button = null;
            label = null;
            nameOptionButton.Selected = -1;
            imageOptionButton.Selected = -1;
            onSetName("");
            onSetText("");
            onSetVisible(false);
        }

        public void onAddSpriteEntry(string path, int min, int max)
        {
        }

        public void onRemoveSpriteEntry(string path, int min, int max)
        {
        }

        public void onSetName(string nodeName)
        {
            // Stays -1 when there is no target or the name is absent, which clears the selection.
            int index = -1;

            if (button != null)
            {
                // For objects w/ WHEN value of user
                index = userNodeNames.IndexOf(nodeName);
            }
            else if (sprite != null)
            {
                // For pool nodes
                index = poolNodeNames.IndexOf(nodeName);
            }
            else if (label != null)
            {
                // For pool nodes
                index = poolNodeNames.IndexOf(nodeName);
            }


            // Update visual
            if (nameOptionButton.Selected != index)
            {
                // Assigns only on change, so echoed engine updates leave the widget untouched.
                nameOptionButton.Selected = index;
            }
        }

        public void onSetImage(string image)
        {
            int index = imageNames.IndexOf(image);

            // Update visual
            if (imageOptionButton.Selected != index)
            {
                imageOptionButton.Selected = index;
            }
        }

        public void onSetLocation(int x, int y)
        {
        }

        public void onSetText(string text)
        {
            // Update visual
            if (textLineEdit.Text != text)
            {
                // Skipped when equal, so the engine echoing the user's own text does not reassign
                // the field.
                textLineEdit.Text = text;
            }
        }

        public void onSetVisible(bool visible)
        {
            // Update visual
            if (visibleCheckBox.Pressed != visible)
            {
                visibleCheckBox.Pressed = visible;
            }
        }
    }
}
