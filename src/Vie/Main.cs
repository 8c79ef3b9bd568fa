/*
 * Root control of the editor. It holds back startup until the license is accepted, then builds a
 * Delta engine with four registered languages and turns model-creation callbacks into tabs.
 * startup runs doStartup, which creates the engine and languages and adds this object as an
 * observer to the diagram, UI and play notifiers, and then doProgramCreate, which schedules a
 * ProgramCreate. onProgramCreate adds the Mechanics tab and schedules creation of the MMEngine,
 * HUD and VieGame objects, while onHUDCreate and onVieGameCreate add the UI Design and Game tabs.
 * loadProgram schedules deletion of the current objects, starts a fresh engine and runs a parsed
 * script through its REPL language; the engine, languages and meta objects are fields shared
 * across all these steps.
 */
using Delta;
using Delta.Game.Play.Interface;
using Delta.Model.BaseType;
using Delta.REPL;
using Delta.Runtime;
using Godot;
using Delta.LiveMM;
using Delta.LiveMM.Diagram.Interface;
using Vie.Debug;
using Machinations = Vie.Machinations;
using Delta.LiveMM.Diagram.Model;
using Delta.LiveMM.Diagram.Operation;
using Delta.LiveMM.RTState;
using Delta.Game.UI.Runtime;
using Delta.Game.UI.Interface;
using Delta.Game.UI.Model;
using HUD = Vie.HUD;
using System.IO;
using System;
using Console = System.Console;
using Vie.HUD;
using Delta.LiveMM.RTState.Model;
using Delta.Game.UI.Operation;
using Delta.LiveMM.RTState.Operation;
using Delta.Game.Play.Runtime;
using Delta.Game.Play.Model;
using Delta.Game.Play.Operation;
using Godot.Collections;
using Object = Godot.Object;
using Path = System.IO.Path;
using FileAccess = Godot.File;
using Vie.Play;

namespace Vie
{
    public class Main : Godot.Control, DiagramListener, GlobalHUDListener, GlobalVieGameListener
    {
        /// <summary>
        /// The scenes are loaded once, when the control is constructed, and a new instance is made
        /// each time a tab is built.
        /// </summary>
        PackedScene packedMechanicsScene = ResourceLoader.Load<PackedScene>("res://Machinations/Mechanics.tscn");
        PackedScene packedHUDScene = ResourceLoader.Load<PackedScene>("res://HUD/HUD.tscn");
        PackedScene packedGameScene = ResourceLoader.Load<PackedScene>("res://Play/Game.tscn");
        private Delta.Runtime.Engine engine;
        private Delta.LiveMM.Diagram.Runtime.Language diagramLanguage;
        private Delta.LiveMM.RTState.Runtime.Language stateLanguage;
        private Delta.Game.UI.Runtime.Language hudLanguage;
        private Delta.Game.Play.Runtime.Language playLanguage;
        /// <summary>
        /// Handle for the Program model object. onProgramCreate resets it from the program it
        /// receives, and it is the parent passed to the MMEngine and HUD create and delete
        /// operations.
        /// </summary>
        private IMetaObject programMeta;
        /// <summary>
        /// mmEngineMeta, hudMeta and gameMeta are first assigned in onProgramCreate, so they stay
        /// null until a program has been created.
        /// </summary>
        private IMetaObject mmEngineMeta;
        private IMetaObject hudMeta;
        private IMetaObject gameMeta;
        private Output output;
        private Machinations.Controls controls;
        private About about;
        private License license;
        private Godot.Button menuButton;
        private Godot.Button aboutButton;
        private TabContainer tabs;

        public override void _Ready()
        {
            // Child nodes are looked up by fixed names, so the Main scene must contain Output,
            // Controls, About, License, AboutButton, MenuButton and Tabs.
            output = GetNode<Output>("Output");
            controls = GetNode<Machinations.Controls>("Controls");
            about = GetNode<About>("About");
            license = GetNode<License>("License");
            aboutButton = GetNode<Godot.Button>("AboutButton");
            menuButton = GetNode<Godot.Button>("MenuButton");
            tabs = GetNode<TabContainer>("Tabs");
            // Through the root viewport's size_changed signal, OnResized runs again on every
            // window resize.
            GetTree().Root.Connect("size_changed", this, "OnResized");

            // Fullscreen on Windows and iOS
            String os = OS.GetName();
            if (os.Equals("Windows") || os.Equals("iOS"))
                OS.WindowFullscreen = true;

            // Until the license is accepted, only the license panel is shown and laid out. The
            // engine, languages and tabs are not set up until startup runs.
            if (!license.isAccepted())
            {
                license.Visible = true;
                OnResized();
            }
            else
            {
                license.Visible = false;
                startup();
            }
        }

        /// <summary>
        /// Shows the main UI and builds the engine before creating the program. doStartup must come
        /// first because doProgramCreate uses the engine it assigns. Low processor usage mode makes
        /// Godot redraw only when something changes.
        /// </summary>
        public void startup()
        {
            OS.LowProcessorUsageMode = true;
            menuButton.Visible = true;
            aboutButton.Visible = true;
            output.Visible = true;
            tabs.Visible = true;
            doStartup();
            doProgramCreate();
            // This lays out whichever tabs already exist; OnResized skips any that are absent.
            OnResized();
        }

        /// <summary>
        /// Fits the control and tabs to the root viewport and reserves 58 pixels of height above
        /// each tab's content. For a 1920x1080 window, the output panel is placed at (500, 770) and
        /// each tab gets 1920x1022.
        /// </summary>
        public void OnResized()
        {
            var size = GetTree().Root.Size;
            SetSize(size);
            GetNode<TabContainer>("Tabs").SetSize(size);
            var outputWidth = 500;
            var outputPos = new Godot.Vector2(outputWidth, size.y - 310);
            output.RectPosition = outputPos;

            // GetNodeOrNull is used because tabs are added only by the create callbacks and may
            // not exist yet.
            var mech = GetNodeOrNull<Machinations.Mechanics>("Tabs/Mechanics");
            if (mech != null)
            {
                var mechSize = new Godot.Vector2(size.x, size.y - 58);
                var edit = mech.GetNode<GraphEdit>("GraphEdit");
                mech.SetSize(mechSize);
                edit.SetSize(mechSize);
            }

            var hud = GetNodeOrNull<HUD.HUD>("Tabs/HUD");
            if (hud != null)
            {
                var hudSize = new Godot.Vector2(size.x, size.y - 58);
                var edit = hud.GetNode<GraphEdit>("GraphEdit");
                hud.SetSize(hudSize);
                edit.SetSize(hudSize);
            }

            var game = GetNodeOrNull<Play.Game>("Tabs/Game");
            if (game != null)
            {
                var gameSize = new Godot.Vector2(size.x, size.y - 58);
                game.SetSize(gameSize);
            }
        }

        /// <summary>
        /// Creates or overwrites the file at path with the program text. The using block closes the
        /// writer even if Write throws.
        /// </summary>
        private void writeFile(String path, String program)
        {
            using (StreamWriter file = new StreamWriter(path))
                file.Write(program);
        }

        /// <summary>
        /// Replaces the running setup with the given program text. The current objects are
        /// scheduled for deletion on the old engine, a new engine and languages are created, and
        /// the parsed script is run through the new engine's REPL language. It expects startup to
        /// have run, since doClose reads the meta object fields.
        /// </summary>
        public void loadProgram(String path, String program)
        {
            doClose();
            doStartup();
            // Parser diagnostics go to the process console streams, not to the Output panel.
            Builder builder = new Builder(Console.Out, Console.Error);

            Delta.REPL.Runtime.Language repl = engine.getReplLanguage();

            try
            {
                // Only ParserException is caught, so any other failure from parsing or running
                // propagates to the caller. The Loaded message is written only if both steps
                // succeed.
                var script = builder.parseProgram(program);
                repl.runScript(script);
                output.write("Loaded: " + path);
            }
            catch (ParserException pe)
            {
                Location loc = pe.getLocation();
                output.writeError("Error loading file: " + path);
                output.writeError("Syntax Error: " + pe.Message + " on line " + loc.getBeginLine() + " col " +
                    loc.getBeginColumn());
            }
        }

        // Read access methods
        public String getProgram()
        {
            // Returns the text form of the current program through its ToString. This requires
            // programMeta to have been set by startup.
            return programMeta.getObject<Program>().ToString();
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
        /// These two getters are explicit interface implementations, reachable only through
        /// GlobalHUDListener and DiagramListener references.
        /// </summary>
        Delta.Game.UI.Runtime.Language GlobalHUDListener.getHUDLanguage()
        {
            return hudLanguage;
        }

        Delta.LiveMM.Diagram.Runtime.Language DiagramListener.getDiagramLanguage()
        {
            return diagramLanguage;
        }

        /// <summary>
        /// Schedules deletion in the reverse order of creation, game first and program last, so
        /// each object goes before the objects it was created from. Meta objects that are not bound
        /// are skipped.
        /// </summary>
        private void doClose()
        {
            if (gameMeta.isBound())
            {
                var vieGameDelete = new VieGameDelete(gameMeta, hudMeta, mmEngineMeta);
                engine.schedule(vieGameDelete);
            }

            if (hudMeta.isBound())
            {
                var hudDelete = new HUDDelete(hudMeta, programMeta);
                engine.schedule(hudDelete);
            }

            if (mmEngineMeta.isBound())
            {
                var mmEngineDelete = new MMEngineDelete(mmEngineMeta, programMeta);
                engine.schedule(mmEngineDelete);
            }
            if (programMeta.isBound())
            {
                var programDelete = new ProgramDelete(programMeta);
                engine.schedule(programDelete);
            }
        }

        // Operations
        private void doStartup()
        {
            output.write("Starting Delta Engine");

            // Each call builds a new engine and new language instances and overwrites the fields.
            // From then on, getEngine and the language getters return the new instances.
            engine = new Delta.Runtime.Engine();
            output.init(engine);

            output.write("Starting Machinations.Diagram Language");
            // All four languages share the engine's patcher and are registered with the engine.
            var patcher = engine.getPatcher();
            diagramLanguage = new Delta.LiveMM.Diagram.Runtime.Language(patcher);
            engine.register(diagramLanguage);
            // Main observes the diagram, UI and play notifiers, but not the RTState one.
            diagramLanguage.getNotifier().addObserver(this);

            output.write("Starting Machinations.Engine Language");
            stateLanguage = new Delta.LiveMM.RTState.Runtime.Language(patcher);
            engine.register(stateLanguage);

            output.write("Starting Game.UI Language");
            hudLanguage = new Delta.Game.UI.Runtime.Language(patcher);
            engine.register(hudLanguage);
            hudLanguage.getNotifier().addObserver(this);

            output.write("Starting Game.Play Language");
            playLanguage = new Delta.Game.Play.Runtime.Language(patcher);
            engine.register(playLanguage);
            playLanguage.getNotifier().addObserver(this);
        }

        private void doProgramCreate()
        {
            var patcher = engine.getPatcher();
            // The meta object is created first and handed to ProgramCreate. onProgramCreate then
            // sets programMeta from the program it receives.
            programMeta = patcher.createMetaObject<Program>();
            var programCreate = new ProgramCreate(programMeta);
            engine.schedule(programCreate);
        }

        /// <summary>
        /// Adds the Mechanics tab and then schedules the remaining model objects. VieGameCreate is
        /// scheduled last because it takes the HUD and MMEngine meta objects created just above it.
        /// </summary>
        public void onProgramCreate(Program program)
        {
            // Create Mechanics tab
            output.write("Creating Mechanics");
            var mechanicsScene = packedMechanicsScene.Instance<Machinations.Mechanics>();
            // The scene is added to the tree before init, so its _Ready has already run when init
            // is called.
            GetNode<TabContainer>("Tabs").AddChild(mechanicsScene);
            mechanicsScene.init(diagramLanguage, program, engine, output);
            mechanicsScene.setStateLanguage(stateLanguage);
            mechanicsScene.setHudLanguage(hudLanguage);
            programMeta = program.getMetaObject();

            var patcher = engine.getPatcher();
            mmEngineMeta = patcher.createMetaObject<MMEngine>();
            var mmEngineCreate = new MMEngineCreate(mmEngineMeta, programMeta);
            engine.schedule(mmEngineCreate);

            hudMeta = patcher.createMetaObject<Delta.Game.UI.Model.HUD>();
            var hudCreate = new HUDCreate(hudMeta, programMeta);
            engine.schedule(hudCreate);

            gameMeta = patcher.createMetaObject<VieGame>();
            var vieGameCreate = new VieGameCreate(gameMeta, hudMeta, mmEngineMeta);
            engine.schedule(vieGameCreate);
        }

        /// <summary>
        /// Adds the UI Design tab and passes the HUD to the Mechanics tab. This depends on a child
        /// named Mechanics already being in Tabs, which onProgramCreate adds.
        /// </summary>
        public void onHUDCreate(Delta.Game.UI.Model.HUD hud)
        {
            // Create HUD Design tab
            output.write("Creating UI Design");
            var hudScene = packedHUDScene.Instance<HUD.HUD>();
            var tabs = GetNode<TabContainer>("Tabs");
            tabs.AddChild(hudScene);
            // Tab titles are set by the child's index within Tabs; the spaces pad the tab label.
            tabs.SetTabTitle(hudScene.GetIndex(), "  UI Design  ");
            hudScene.init(hudLanguage, hud, engine, output);

            // Create HUD in Mechanics tab
            var mech = tabs.GetNode<Machinations.Mechanics>("Mechanics");
            mech.setHud(hud);
            tabs.SetTabTitle(mech.GetIndex(), "  Mechanics  ");
        }

        public void onHUDDelete(Delta.Game.UI.Model.HUD hud)
        {
        }

        /// <summary>
        /// Uses the tabs field set in _Ready. The Game tab gets its title only after it has been
        /// added and initialised.
        /// </summary>
        public void onVieGameCreate(VieGame vieGame)
        {
            output.write("Creating Game");

            // Create Game tab
            var gameScene = packedGameScene.Instance<Play.Game>();
            tabs.AddChild(gameScene);
            gameScene.init(playLanguage, hudLanguage, vieGame, engine, output);
            tabs.SetTabTitle(gameScene.GetIndex(), "  Game  ");
        }

        public void onVieGameDelete(VieGame vieGame)
        {
        }


        /// <summary>
        /// Switching tabs closes both the controls panel and the About panel.
        /// </summary>
        public void onTabsTabSelected(int tab)
        {
            controls.Visible = false;
            about.Visible = false;
        }

        /// <summary>
        /// Toggles the controls panel, and opening it closes About so at most one of the two is
        /// visible. onAboutButtonPressed mirrors this the other way round.
        /// </summary>
        public void onMenuButtonPressed()
        {
            if (controls.Visible)
            {
                controls.Visible = false;
            }
            else
            {
                controls.Visible = true;
                about.Visible = false;
            }
        }

        public void onAboutButtonPressed()
        {
            if (about.Visible)
            {
                about.Visible = false;
            }
            else
            {
                about.Visible = true;
                controls.Visible = false;
            }
        }

        public override void _Notification(int what)
        {
            base._Notification(what);

            // On a window-manager quit request, a full garbage collection is forced.
            if (what == MainLoop.NotificationWmQuitRequest)
            {
                System.GC.Collect();
            }
        }
    }
}
