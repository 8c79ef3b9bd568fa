/*
 * Godot panel that shows and edits one diagram node: its name, when, act and how settings, its
 * type, and the pool's at and max values. init binds the panel to a node and registers it as an
 * observer on the diagram language's notifier. The capitalised On… handlers turn widget input into
 * operations scheduled on the engine. The lowercase on… callbacks refresh the widgets from model
 * changes. isBound gates every handler, so widget events before init or after onDelete schedule
 * nothing. _Ready must run before init, because init uses the line edits that _Ready looks up.
 */
using System;
using Godot;
using Delta.LiveMM;
using Delta.LiveMM.Diagram.Interface;
using Delta.LiveMM.Diagram.Model;
using Delta.LiveMM.Diagram.Operation;
using Delta.LiveMM.Diagram.Runtime;
using Delta.Model.BaseType;
using Delta.Runtime;
using Vie.Debug;
using Node = Delta.LiveMM.Diagram.Model.Node;
using Program = Delta.LiveMM.Diagram.Model.Program;
using Engine = Delta.Runtime.Engine;
using VarExp = Delta.LiveMM.Expression.Model.VarExp;

namespace Vie.Machinations
{
     


    public class NodeEditor : Panel, NodeListener
    {
        /// <summary>
        /// The node being edited; it is null until init and again after onDelete.
        /// </summary>
        private Node node = null;
        private Engine engine;
        private Language diagramLanguage;

        /// <summary>
        /// True from init until onDelete; it limits observer registration to once per binding and
        /// gates every UI handler.
        /// </summary>
        private bool isBound = false;

        /// <summary>
        /// Receives the validation errors from the name, at and max handlers.
        /// </summary>
        private Output output = null;
        private OptionButton whenOptionButton = null;
        private OptionButton actOptionButton = null;
        private OptionButton howOptionButton = null;
        private OptionButton nodeOptionButton = null;
        private LineEdit nameLineEdit = null;
        private LineEdit atLineEdit = null;
        private LineEdit maxLineEdit = null;
        

        /// <summary>
        /// Captions that are shown or hidden together with the at and max edits, which apply only
        /// to pool nodes.
        /// </summary>
        private RichTextLabel atLabel= null;
        private RichTextLabel maxLabel = null;

        /// <summary>
        /// Rebinds the panel to a node and copies its current state into the widgets. The observer
        /// is added only when the panel is not already bound, so a second init for another node
        /// does not register twice, while a panel that onDelete has unbound registers again.
        /// </summary>
        public void init(Engine engine, Language diagramLanguage, Node node,Output output)
        {
            this.engine = engine;
            this.diagramLanguage = diagramLanguage;
            this.node = node;
            this.output = output;

            if (!isBound)
                diagramLanguage.getNotifier().addObserver(this);
            isBound = true;
            // Resets both number fields to white text, which clears any red error colour left from
            // a previous node.
            atLineEdit.AddColorOverride("font_color", new Color("FFFFFF"));
            maxLineEdit.AddColorOverride("font_color", new Color("FFFFFF"));
            onSetName(node.name);
            onSetWhen(node.when);
            onSetAct(node.act);
            onSetHow(node.how);
            // The type is applied last, because it may show or hide the at and max fields and may
            // disable act and how.
            onSetNodeType(node);
        }
        public Engine getEngine()
        {
            return engine;
        }
        public Language getDiagramLanguage()
        {
            return diagramLanguage;
        }
        public Node getNode()
        {
            return node;
        }

        /// <summary>
        /// Looks up the child widgets by path and fills the option lists. The handlers turn a
        /// 0-based selected index into an enum value by adding 1, so item order here must follow
        /// enum order: Passive to Start, Pool to Drain, Any then All, Pull then Push.
        /// </summary>
        public override void _Ready()
        {
            whenOptionButton = GetNode<OptionButton>("When");
            actOptionButton= GetNode<OptionButton>("Act");
            howOptionButton= GetNode<OptionButton>("How");
            nodeOptionButton = GetNode<OptionButton>("Node");

            nameLineEdit = GetNode<LineEdit>("Name");
            atLineEdit = GetNode<LineEdit>("At");
            maxLineEdit = GetNode<LineEdit>("Max");

            atLabel = GetNode<RichTextLabel>("AtLabel");
            maxLabel = GetNode<RichTextLabel>("MaxLabel");

            whenOptionButton.AddItem("Passive", 1);
            whenOptionButton.AddItem("Auto", 2);
            whenOptionButton.AddItem("User", 3);
            whenOptionButton.AddItem("Start", 4);

            nodeOptionButton.AddItem("Pool", 1);
            nodeOptionButton.AddItem("Converter", 2);
            nodeOptionButton.AddItem("Source", 3);
            nodeOptionButton.AddItem("Drain", 4);

            howOptionButton.AddItem("Any", 1);
            howOptionButton.AddItem("All", 2);

            actOptionButton.AddItem("Pull", 1);
            actOptionButton.AddItem("Push", 2);

            // An index of -1 leaves each list empty until init selects values.
            nodeOptionButton.Selected= -1;
            whenOptionButton.Selected = -1;
            actOptionButton.Selected = -1;
            howOptionButton.Selected = -1;
        }

        /// <summary>
        /// Index 0 is Passive, so adding 1 gives the When value; for example, index 2 ("User")
        /// becomes When.User, which is 3.
        /// </summary>
        public void OnSelectWhen(int whenIndex)
        {
            if (isBound)
            {
                When when = (When)(whenIndex + 1);
                doSetWhen(when);
                
            }
        }
        /// <summary>
        /// For example, index 1 ("Push") becomes Act.Push, which is 2.
        /// </summary>
        public void OnSelectAct(int actIndex)
        {
            if (isBound)
            {
                Act act = (Act)(actIndex + 1);
                doSetAct(act);
            }
        }
        public void OnSelectHow(int howIndex)
        {
            if (isBound)
            {
                How how = (How)(howIndex + 1);
                doSetHow(how);
            }
        }

        /// <summary>
        /// Maps the selected index to a NodeT in the same way, then schedules the matching become
        /// operation.
        /// </summary>
        public void OnSelectNodeType(int nodeTypeIndex)
        {
            if (isBound)
            {
                NodeT nodeT = (NodeT)(nodeTypeIndex+1);
                switch (nodeT)
                {
                    case NodeT.Pool:
                        doBecomePool(0, 0);
                        break;
                    case NodeT.Converter:
                        doBecomeConverter();
                        break;
                    case NodeT.Source:
                        doBecomeSource();
                        break;
                    case NodeT.Drain:
                        doBecomeDrain();
                        break;
                    // An index outside 0 to 3 falls back to turning the node into a pool.
                    default: doBecomePool(0, 0);
                        break;
                }

            }
        }
        /// <summary>
        /// Validation, error reporting and text colouring all happen in doSetName.
        /// </summary>
        public void OnNameTextEntered(string name)
        {
            if (isBound)
                doSetName(name);
        }

        /// <summary>
        /// Handles the typed start amount for pool nodes only; other behaviours ignore it. Empty
        /// text counts as 0, and a non-negative int is scheduled as typed; both cases restore white
        /// text. Input such as "-3", "abc" or "3000000000" (beyond Int32) writes an error and turns
        /// the text red without scheduling anything, so the model keeps its last valid value.
        /// </summary>
        public void OnAtTextChanged(string atStr)
        {
            if (isBound)
            {
                PoolBehavior behavior = node.behavior as PoolBehavior;

                if (behavior != null)
                {
                    if (atStr == "")
                    {
                        atLineEdit.AddColorOverride("font_color", new Color("FFFFFF"));
                        doSetAt(behavior, 0);
                    }
                    else if(Int32.TryParse(atStr, out int atInt)&&atInt >= 0)
                    {
                        atLineEdit.AddColorOverride("font_color", new Color("FFFFFF"));
                        doSetAt(behavior, atInt);
                    }
                    else
                    {
                        output.writeError("Bad number, please enter a number between 0 and " + int.MaxValue);
                        atLineEdit.AddColorOverride("font_color", new Color("D2042D"));
                    } 

                    
                }
            }
            
        }

        /// <summary>
        /// Applies the same rules as OnAtTextChanged to the pool's max value.
        /// </summary>
        public void OnMaxTextChanged(string maxStr)
        {
            if (isBound)
            {
                PoolBehavior behavior = node.behavior as PoolBehavior;

                if (behavior != null)
                {
                    if (maxStr == "")
                    {
                        maxLineEdit.AddColorOverride("font_color", new Color("FFFFFF"));
                        doSetMax(behavior, 0);
                    }
                    else if (Int32.TryParse(maxStr, out int maxInt) && maxInt >= 0)
                    {
                        maxLineEdit.AddColorOverride("font_color", new Color("FFFFFF"));
                        doSetMax(behavior, maxInt);
                    }
                    else
                    {
                        output.writeError("Bad number, please enter a number between 0 and " + int.MaxValue);
                        maxLineEdit.AddColorOverride("font_color", new Color("D2042D"));
                    }


                }
            }

        }

        /// <summary>
        /// Unbinds the panel when its node is deleted: it stops observing, drops the node and
        /// clears isBound before resetting the widgets, so any handler those resets fire does
        /// nothing.
        /// </summary>
        public void onDelete()
        {
            diagramLanguage.getNotifier().removeObserver(this);
            node = null;
            isBound = false;
            atLineEdit.Visible = false;
            maxLineEdit.Visible = false;

            atLabel.Visible = false;
            maxLabel.Visible = false;

            nodeOptionButton.Selected = -1;
            whenOptionButton.Selected= -1;
            actOptionButton.Selected= -1;
            howOptionButton.Selected = -1;
            nameLineEdit.Text= "";
            atLineEdit.Text = "";
            maxLineEdit.Text = "";


            // Re-enables act and how, which a converter, source or drain may have disabled.
            actOptionButton.Disabled = false;
            howOptionButton.Disabled = false;
        }

        /// <summary>
        /// Chooses the widget layout from the behaviour's class; a behaviour that matches none of
        /// the four classes leaves the type widgets as they are.
        /// </summary>
        private void onSetNodeType(Node node)
        {
            PoolBehavior poolBehavior = node.behavior as PoolBehavior;
            if (poolBehavior != null)
            {
                onBecomePool(poolBehavior.at, poolBehavior.max);
            }
            else if (node.behavior as ConverterBehavior != null)
            {
                onBecomeConverter();
            }
            else if (node.behavior as SourceBehavior != null)
            {
                onBecomeSource();
            }
            else if (node.behavior as DrainBehavior != null)
            {
                onBecomeDrain();
            }
        }

        /// <summary>
        /// Index 0 is the Pool item, since index = NodeT − 1. Pools show the at and max fields and
        /// keep act and how editable.
        /// </summary>
        public void onBecomePool(int at, int max)
        {
            nodeOptionButton.Selected = 0;
            atLineEdit.Visible = true;
            maxLineEdit.Visible = true;

            atLabel.Visible = true;
            maxLabel.Visible = true;


            onSetAt(at);
            onSetMax(max);

            actOptionButton.Disabled = false;
            howOptionButton.Disabled = false;
        }

        /// <summary>
        /// Index 2 is Source. Sources hide the pool fields and lock act, while how stays editable.
        /// </summary>
        public void onBecomeSource()
        {
            nodeOptionButton.Selected = 2;
            atLineEdit.Visible = false;
            maxLineEdit.Visible = false;

            atLabel.Visible = false;
            maxLabel.Visible = false;
            actOptionButton.Disabled = true;
            howOptionButton.Disabled = false;
        }

        /// <summary>
        /// Index 3 is Drain, laid out like a source.
        /// </summary>
        public void onBecomeDrain()
        {
            nodeOptionButton.Selected = 3;
            atLineEdit.Visible = false;
            maxLineEdit.Visible = false;

            atLabel.Visible = false;
            maxLabel.Visible = false;
            actOptionButton.Disabled = true;
            howOptionButton.Disabled = false;
        }

        /// <summary>
        /// Index 1 is Converter. The how list is shown at index 1 (All) without any operation being
        /// scheduled, and both act and how are locked.
        /// </summary>
        public void onBecomeConverter()
        {
            nodeOptionButton.Selected = 1;
            atLineEdit.Visible = false;
            maxLineEdit.Visible = false;

            atLabel.Visible = false;
            maxLabel.Visible = false;
            howOptionButton.Selected = 1;
            actOptionButton.Disabled = true;
            howOptionButton.Disabled = true;
        }

        /// <summary>
        /// Writes the text only when it differs, so an echo of the user's own edit leaves the field
        /// as it is.
        /// </summary>
        public void onSetName(string name)
        {
            if(nameLineEdit.Text != name)
                nameLineEdit.Text = name;
        }

        /// <summary>
        /// Node position is not shown in this panel.
        /// </summary>
        public void onSetLocation(int x, int y)
        {
            //do nothing
        }

        /// <summary>
        /// Reverses OnSelectWhen; for example, When.Auto (2) selects index 1.
        /// </summary>
        public void onSetWhen(When when)
        {
            int index = (int)when - 1;
            whenOptionButton.Select(index);
        }

        public void onSetAct(Act act)
        {
            int index = (int)act - 1;
            actOptionButton.Select(index);
        }

        public void onSetHow(How how)
        {
            int index = (int)how - 1;
            howOptionButton.Select(index);
        }

        

       

        public void onSetVisible(bool visible)
        {
            //do nothing
        }

        /// <summary>
        /// Writes the passed value only when the field's text differs from the behaviour's current
        /// at as a decimal string; for example, text "5" with at = 5 leaves the field alone.
        /// </summary>
        public void onSetAt(int at)
        {
            PoolBehavior behavior = node.behavior as PoolBehavior;

            if (behavior != null)
            {
                if(atLineEdit.Text != behavior.at + "")
                    atLineEdit.Text = at + "";
            }
        }

        /// <summary>
        /// Uses the same comparison as onSetAt, against the behaviour's max.
        /// </summary>
        public void onSetMax(int max)
        {
            PoolBehavior behavior = node.behavior as PoolBehavior;

            if (behavior != null)
            {
                if (maxLineEdit.Text != behavior.max + "")
                    maxLineEdit.Text = max + "";
            }
        }

        /// <summary>
        /// The amount and max are not passed to NodeBecomePool, so the pool starts with
        /// whatever values that operation sets.
        /// </summary>
        private void doBecomePool(int amount, int max)
        {
            IMetaObject nodeMO = node.getMetaObject();

            NodeBecomePool becomePool =
                new NodeBecomePool(nodeMO);
            // No widget changes here; the panel shows the new type only when an onBecome callback
            // arrives.
            engine.schedule(becomePool);
        }
        private void doBecomeSource()
        {
            IMetaObject nodeMO = node.getMetaObject();

            NodeBecomeSource becomeSource = new NodeBecomeSource(nodeMO);
            engine.schedule(becomeSource);
        }

        private void doBecomeDrain()
        {
            IMetaObject nodeMO = node.getMetaObject();

            NodeBecomeDrain becomeDrain = new NodeBecomeDrain(nodeMO);
            engine.schedule(becomeDrain);
        }

        private void doBecomeConverter()
        {
            IMetaObject nodeMO = node.getMetaObject();

            NodeBecomeConverter becomeConverter = new NodeBecomeConverter(nodeMO);
            engine.schedule(becomeConverter);
        }

        /// <summary>
        /// Parses name as an identifier, and a null result rejects it. A valid name is scheduled
        /// only if no node in the program already uses it. Entering the node's own current name
        /// finds the node itself, so that case lands in the middle branch and only clears the red
        /// colour instead of reporting a duplicate.
        /// </summary>
        private void doSetName(string name)
        {
            // The builder writes its parse messages to the process console streams, not to the
            // panel's output.
            Builder builder = new Builder(Console.Out, Console.Error);
            VarExp nameExp = builder.parseIdentifier(name);
            Program program = node.getP();

            

            if (nameExp != null)
            {
                if (program.getNode(name) == null)
                {
                    IMetaObject nodeMO = node.getMetaObject();
                    // The name reaches the operation as an encoded StringValue, just as the other
                    // setters pass an EnumValue or an IntValue.
                    StringValue nameSV =Patcher.encode(name);

                    NodeSetName rename = new NodeSetName(nodeMO, nameSV);
                    engine.schedule(rename);
                    nameLineEdit.AddColorOverride("font_color", new Color("FFFFFF"));
                }
                else if (name==node.name)
                    nameLineEdit.AddColorOverride("font_color", new Color("FFFFFF"));
                else
                {
                    output.writeError("Duplicate name '" + name + "', please choose a different name.");
                    nameLineEdit.AddColorOverride("font_color", new Color("D2042D"));
                }
                    
            }
            else
            {
                output.writeError("Bad name '"+ name+"', please use characters and numbers only.");
                nameLineEdit.AddColorOverride("font_color", new Color("D2042D"));
            }
                
        }

        /// <summary>
        /// Each setter wraps the target's meta object and the encoded value in an operation and
        /// schedules it on the engine.
        /// </summary>
        private void doSetWhen(When when)
        {
            
            IMetaObject nodeMO = node.getMetaObject();
            EnumValue whenEV = Patcher.encode(when);
            NodeSetWhen setWhen = new NodeSetWhen(nodeMO, whenEV);
            engine.schedule(setWhen);
        }


        private void doSetAct(Act act)
        {
            
            IMetaObject nodeMO = node.getMetaObject();
            EnumValue actEV = Patcher.encode(act);
            NodeSetAct setAct = new NodeSetAct(nodeMO, actEV);
            engine.schedule(setAct);
        }

        private void doSetHow(How how)
        {
            IMetaObject nodeMO = node.getMetaObject();
            EnumValue howEV = Patcher.encode(how);
            NodeSetHow setHow = new NodeSetHow(nodeMO, howEV);
            engine.schedule(setHow);
        }

        /// <summary>
        /// Targets the pool behaviour's meta object rather than the node's, because at and max
        /// belong to the behaviour.
        /// </summary>
        private void doSetAt(PoolBehavior behavior, int at)
        {
            IMetaObject behaviorMO = behavior.getMetaObject();
            IntValue atIV = Patcher.encode(at);
            PoolBehaviorSetAt setAt = new PoolBehaviorSetAt(behaviorMO, atIV);
            engine.schedule(setAt);
        }

        private void doSetMax(PoolBehavior behavior, int max)
        {
            IMetaObject behaviorMO = behavior.getMetaObject();
            IntValue maxIV = Patcher.encode(max);
            PoolBehaviorSetMax setMax = new PoolBehaviorSetMax(behaviorMO, maxIV);
            engine.schedule(setMax);
        }

        
    }
}
