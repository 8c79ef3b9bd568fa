/*
 * Hosts the editing surface for one UI design. It turns palette drops on the GraphEdit into
 * scheduled create operations, but builds graph nodes only when the language notifier reports the
 * matching create. _Ready looks up the drag node, palette, editor and GraphEdit. init supplies the
 * language, model, engine and output and registers this control as an observer, so both must run
 * before input or callbacks arrive. Selection and Backspace are routed to the element nodes, while
 * rename, type, when and delete notices are passed on to the editor.
 */
using System;
using Delta.Runtime;
using Godot;
using Delta.Game.UI.Runtime;
using Delta.Game.UI.Interface;
using Delta.Game.UI.Operation;
using Delta.Game.UI.Model;
using Vie.Debug;
using Vie.Machinations;
using Engine = Delta.Runtime.Engine;

namespace Vie.HUD
{
    public class HUD : Godot.Control, HUDListener
    {
        /// <summary>
        /// The three element scenes are loaded each time a HUD is constructed, then instanced once
        /// per create callback.
        /// </summary>
        PackedScene packedButtonScene = GD.Load<PackedScene>("res://HUD/HUDButton.tscn");
        PackedScene packedLabelScene = GD.Load<PackedScene>("res://HUD/HUDLabel.tscn");
        PackedScene packedSpriteScene = GD.Load<PackedScene>("res://HUD/HUDSprite.tscn");

        private Language hudLanguage;
        /// <summary>
        /// This is the model object for the design, not this Godot control; its meta object is the
        /// parent given to every create operation scheduled here.
        /// </summary>
        private Delta.Game.UI.Model.HUD hud;
        private Engine engine;
        /// <summary>
        /// Receives log lines and the printed design, and is also hit-tested as a drop-blocking
        /// area in _Input.
        /// </summary>
        private Output output;

        private HUDEditor editor;
        private GraphEdit graphEdit;
        private HUDPalette palette;
        private HUDDragNode dragNode;

        public HUD()
        {
        }

        // Called when the node is added to the scene for the first time.
        // Initialization here
        public override void _Ready()
        {
            editor = GetNode<HUDEditor>("HUDEditor");
            graphEdit = GetNode<GraphEdit>("GraphEdit");
            palette = GetNode<HUDPalette>("HUDPalette");
            dragNode = GetNode<HUDDragNode>("HUDDragNode");

            // The palette is given this drag node, so both work on the same preview instance.
            palette.setDragNode(dragNode);
        }

        public void init(Language hudLanguage, Delta.Game.UI.Model.HUD hud, Engine engine, Output output)
        {
            this.hudLanguage = hudLanguage;
            this.hud = hud;
            this.engine = engine;
            this.output = output;

            // The on... callbacks below start arriving only after this registration; onHUDDelete
            // removes it again.
            hudLanguage.getNotifier().addObserver(this);
        }

        public Engine getEngine()
        {
            return this.engine;
        }

        public Language getHUDLanguage()
        {
            return hudLanguage;
        }

        public Delta.Game.UI.Model.HUD getHUD()
        {
            return hud;
        }

        public override void _Input(InputEvent evt)
        {
            // Only a left-button release ends a drag; presses, other buttons and non-mouse events
            // pass through untouched.
            InputEventMouseButton mButton = evt as InputEventMouseButton;

            // Detect if left mouse click was released
            if (mButton != null
                && mButton.ButtonIndex == (int)ButtonList.Left
                && !mButton.Pressed)
            {
                HUDElementT selectedNodeType = dragNode.getType();

                // A drop over the palette, editor or output panel is discarded, so those panels
                // can be clicked without creating elements.
                bool overPalette = mouseOverControls(palette);
                bool overEditor = mouseOverControls(editor);
                bool overOutput = mouseOverControls(output);

                // If a node type is selected and mouse was dropped over graph edit
                if (selectedNodeType != HUDElementT.Error
                    && !overEditor
                    && !overPalette
                    && !overOutput)
                {
                    dragNode.Visible = false;

                    // Apply scroll offset and zoom factor to node placement
                    float x = (mButton.Position.x + graphEdit.ScrollOffset.x - 2)/ graphEdit.Zoom;
                    // With a release at (102, 166), scroll offset (0, 0) and zoom 2, the line
                    // above gives x = (102 - 2) / 2 = 50 and this one gives y = (166 - 66) / 2 =
                    // 50, placing the element at (50, 50).
                    float y = (mButton.Position.y + graphEdit.ScrollOffset.y - 66)/ graphEdit.Zoom;

                    // The casts truncate toward zero, so 50.9 becomes 50 and -0.5 becomes 0.
                    int userPositionX = (int)x;
                    int userPositionY = (int)y;

                    // New elements start with an empty name; a name is chosen later from the
                    // editor's list.
                    string name = "";

                    // Only operations are scheduled here; the graph node itself appears when
                    // onButtonCreate, onLabelCreate or onSpriteCreate is called back.
                    doElementCreate(selectedNodeType, name, userPositionX, userPositionY);

                    // Update interface
                    palette.OnSelectNone();
                }

                // Dragging stopped, hide drag node and clear selection
                dragNode.Visible = false;
                // This runs on every left release, so a discarded drop still ends the drag and
                // clears the palette selection.
                palette.OnSelectNone();
            }
        }

        /// <summary>
        /// Builds the control's rectangle from its global position and size and tests the viewport
        /// mouse position against it.
        /// </summary>
        private bool mouseOverControls(Godot.Control control)
        {
            // Get mouse position in viewport and test it against control's rect
            Vector2 mousePos = control.GetViewport().GetMousePosition();
            Vector2 size = control.RectSize;
            Vector2 position = control.RectGlobalPosition;
            Rect2 rect = new Rect2(position, size);

            return rect.HasPoint(mousePos);
        }

        public void onHUDCreate(Delta.Game.UI.Model.HUD hud)
        {
        }

        public void onHUDDelete()
        {
            output.write("Delete UI Design");

            // The observer is removed before the node leaves the tree, so no further notifier
            // callbacks reach it.
            hudLanguage.getNotifier().removeObserver(this);

            // The tab disappears from the TabContainer at once, while QueueFree frees the node at
            // the end of the frame.
            TabContainer container = GetParent<TabContainer>();
            container.RemoveChild(this);
            QueueFree();
        }

        public void onUpdate()
        {
            // Each update prints the whole design as text, not just the part that changed.
            string content = hud.ToString();
            output.writeUserInterface(content);
        }

        public void OnNodeSelected(Godot.Node node)
        {
            // Determine which type of HUD node was selected and init. editor with appropriate resource
            HUDButton button = node as HUDButton;
            // The three checks are independent; a node of none of these types leaves the editor
            // showing its previous element.
            if (button != null)
            {
                Delta.Game.UI.Model.Button b = button.getButton();
                editor.initButton(engine, hudLanguage, b);
            }

            HUDLabel label = node as HUDLabel;
            if (label != null)
            {
                Delta.Game.UI.Model.Label l = label.getLabel();
                editor.initLabel(engine, hudLanguage, l);
            }

            HUDSprite sprite = node as HUDSprite;
            if (sprite != null)
            {
                Delta.Game.UI.Model.Sprite s = sprite.getSprite();
                editor.initSprite(engine, hudLanguage, s);
            }
        }

        public void OnInput(InputEvent evt)
        {
            InputEventKey keyEvent = evt as InputEventKey;

            // Backspace schedules a delete for every selected element, not only the first, once:
            // its release and echoes do nothing. Nodes are freed later in their onDelete
            // callbacks, so this loop over children is not disturbed.
            if (keyEvent != null && keyEvent.Pressed && !keyEvent.Echo
                && keyEvent.Scancode == (int)KeyList.Backspace)
            {
                // Traverse nodes and check for selected node
                foreach (Godot.Object o in graphEdit.GetChildren())
                {
                    HUDButton button = o as HUDButton;
                    if (button != null
                        && button.Selected)
                    {
                        button.doDelete();
                        continue;
                    }

                    HUDLabel label = o as HUDLabel;
                    if (label != null
                        && label.Selected)
                    {
                        label.doDelete();
                        continue;
                    }

                    HUDSprite sprite = o as HUDSprite;
                    if (sprite != null
                        && sprite.Selected)
                    {
                        sprite.doDelete();
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Error, or any type without a case, creates nothing.
        /// </summary>
        private void doElementCreate(HUDElementT elementType, string name, int x, int y)
        {
            // Create new element
            switch (elementType)
            {
                case HUDElementT.Button:
                    doButtonCreate(name, x, y);
                    break;
                case HUDElementT.Label:
                    doLabelCreate(name, x, y);
                    break;
                case HUDElementT.Sprite:
                    doSpriteCreate(name, x, y);
                    break;
            }
        }

        private void doButtonCreate(string name, int x, int y)
        {
            // A fresh meta object is made first because the create, location and name operations
            // all address it; they are scheduled in that order: create, then location, then name.
            Delta.Model.BaseType.MetaObject<Delta.Game.UI.Model.Button> buttonMetaObj
                = engine.getPatcher().createMetaObject<Delta.Game.UI.Model.Button>();
            Delta.Model.BaseType.IMetaObject hudMetaObj = hud.getMetaObject();

            ButtonCreate bc = new ButtonCreate(buttonMetaObj, hudMetaObj);
            engine.schedule(bc);

            Delta.Model.BaseType.IntValue iX = Patcher.encode(x);
            Delta.Model.BaseType.IntValue iY = Patcher.encode(y);

            ButtonSetLocation bsp = new ButtonSetLocation(buttonMetaObj, iX, iY);
            engine.schedule(bsp);

            Delta.Model.BaseType.StringValue iStr = Patcher.encode(name);

            ButtonSetName bsn = new ButtonSetName(buttonMetaObj, iStr);
            engine.schedule(bsn);
        }

        /// <summary>
        /// Same sequence as doButtonCreate, using label operations.
        /// </summary>
        private void doLabelCreate(string name, int x, int y)
        {
            Delta.Model.BaseType.MetaObject<Delta.Game.UI.Model.Label> labelMetaObj
                = engine.getPatcher().createMetaObject<Delta.Game.UI.Model.Label>();
            Delta.Model.BaseType.IMetaObject hudMetaObj = hud.getMetaObject();

            LabelCreate lc = new LabelCreate(labelMetaObj, hudMetaObj);
            engine.schedule(lc);

            Delta.Model.BaseType.IntValue iX = Patcher.encode(x);
            Delta.Model.BaseType.IntValue iY = Patcher.encode(y);

            LabelSetLocation lsp = new LabelSetLocation(labelMetaObj, iX, iY);
            engine.schedule(lsp);

            Delta.Model.BaseType.StringValue iStr = Patcher.encode(name);

            LabelSetName lsn = new LabelSetName(labelMetaObj, iStr);
            engine.schedule(lsn);
        }

        /// <summary>
        /// Same sequence as doButtonCreate, using sprite operations.
        /// </summary>
        private void doSpriteCreate(string name, int x, int y)
        {
            Delta.Model.BaseType.MetaObject<Delta.Game.UI.Model.Sprite> spriteMetaObj
                = engine.getPatcher().createMetaObject<Delta.Game.UI.Model.Sprite>();
            Delta.Model.BaseType.IMetaObject hudMetaObj = hud.getMetaObject();

            SpriteCreate sc = new SpriteCreate(spriteMetaObj, hudMetaObj);
            engine.schedule(sc);

            Delta.Model.BaseType.IntValue iX = Patcher.encode(x);
            Delta.Model.BaseType.IntValue iY = Patcher.encode(y);

            SpriteSetLocation ssp = new SpriteSetLocation(spriteMetaObj, iX, iY);
            engine.schedule(ssp);

            Delta.Model.BaseType.StringValue iStr = Patcher.encode(name);

            SpriteSetName ssn = new SpriteSetName(spriteMetaObj, iStr);
            engine.schedule(ssn);
        }

        public void onLabelCreate(Delta.Game.UI.Model.Label label)
        {
            output.write("Create Label");

            // The instance joins the GraphEdit before init registers it with the notifier; the
            // editor then switches to the new label.
            HUDLabel result = (HUDLabel)packedLabelScene.Instance();
            graphEdit.AddChild(result);
            result.init(hudLanguage, label, engine);

            editor.initLabel(engine, hudLanguage, label);
        }

        public void onButtonCreate(Delta.Game.UI.Model.Button button)
        {
            output.write("Create Button");

            HUDButton result = (HUDButton)packedButtonScene.Instance();
            graphEdit.AddChild(result);
            result.init(hudLanguage, button, engine);

            editor.initButton(engine, hudLanguage, button);
        }

        public void onSpriteCreate(Delta.Game.UI.Model.Sprite sprite)
        {
            output.write("Create Sprite");

            HUDSprite result = (HUDSprite)packedSpriteScene.Instance();
            graphEdit.AddChild(result);
            result.init(hudLanguage, sprite, engine);

            editor.initSprite(engine, hudLanguage, sprite);
        }

        /// <summary>
        /// These four handlers only forward to the editor, which keeps the node name lists.
        /// </summary>
        public void onUpdateName(string oldName, string newName)
        {
            editor.onUpdateName(oldName, newName);
        }

        public void onUpdateType(string nodeName, NodeT type)
        {
            editor.onUpdateType(nodeName, type);
        }

        public void onUpdateWhen(string nodeName, When when)
        {
            editor.onUpdateWhen(nodeName, when);
        }

        public void onUpdateDelete(string nodeName)
        {
            editor.onUpdateDelete(nodeName);
        }

        public void onPoolInstanceSetAmount(string name, int amount)
        {
            // Every label and sprite whose model name equals name gets the amount, so several
            // elements bound to one node all update; buttons are skipped.
            foreach (Godot.Object o in graphEdit.GetChildren())
            {
                HUDLabel label = o as HUDLabel;
                if (label != null)
                {
                    Delta.Game.UI.Model.Label l = label.getLabel();
                    if (name == l.name)
                    {
                        label.onSetAmount(amount);
                    }
                }

                HUDSprite sprite = o as HUDSprite;
                if (sprite != null)
                {
                    Delta.Game.UI.Model.Sprite s = sprite.getSprite();
                    if (name == s.name)
                    {
                        sprite.onSetAmount(amount);
                    }
                }
            }
        }
    }
}
