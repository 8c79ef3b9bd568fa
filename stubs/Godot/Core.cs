// Stand-in for the Godot 3 C# API (GodotSharp), not Godot itself: the node tree, signals,
// scenes made on lookup and the frame loop, with only the members the UI calls. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Godot
{
    public enum Error { Ok = 0, Failed = 1 }

    public class Object
    {
        private readonly List<(string signal, Object target, string method)> connections = new List<(string, Object, string)>();

        /// <summary>Connects a signal to a method of the target, found by name, private ones too.</summary>
        public Error Connect(string signal, Object target, string method, Godot.Collections.Array binds = null, uint flags = 0)
        {
            // Unlike Godot, binds and flags are ignored and nothing checks that the method exists.
            // Connecting the same signal, target and method twice adds a second entry instead of
            // failing, so that method then runs twice per emit.
            connections.Add((signal, target, method));
            return Error.Ok;
        }

        public void EmitSignal(string signal, params object[] args)
        {
            foreach (var c in connections.Where(c => c.signal == signal).ToList())
                if (!(c.target is Node n && n.IsQueuedForDeletion()))
                    c.target.Call(c.method, args);
        }

        /// <summary>
        /// Calls a method by name with the arguments converted to its parameter types. An engine
        /// method may be named as Godot names it, e.g. "queue_free" for QueueFree.
        /// </summary>
        public object Call(string method, params object[] args)
        {
            MethodInfo info = null;
            string engineName = method == "queue_free" ? "QueueFree" : method;
            for (Type t = GetType(); t != null && info == null; t = t.BaseType)
                info = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == engineName && m.GetParameters().Length == args.Length);
            // A missing method throws MissingMethodException here, where Godot reports an error
            // and returns null.
            if (info == null)
                throw new MissingMethodException(GetType().Name, method);
            ParameterInfo[] ps = info.GetParameters();
            object[] converted = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
                converted[i] = convert(args[i], ps[i].ParameterType);
            return info.Invoke(this, converted);
        }

        private object convert(object arg, Type type)
        {
            // String arguments are parsed into the parameter type: "x,y" as a Vector2, "key:N" as
            // a pressed key event with scancode N, a path as a node looked up from the root, a
            // name as an enum value, or any other convertible value; Godot does no such parsing.
            if (arg == null || type.IsInstanceOfType(arg))
                return arg;
            string s = arg.ToString();
            if (type == typeof(Vector2))
            {
                string[] xy = s.Split(',');
                return new Vector2(float.Parse(xy[0]), float.Parse(xy[1]));
            }
            if (typeof(InputEvent).IsAssignableFrom(type) && s.StartsWith("key:"))
                return new InputEventKey { Scancode = uint.Parse(s.Substring(4)), Pressed = true };
            if (typeof(Node).IsAssignableFrom(type))
                return ((Node) this).GetTree().Root.GetNodeOrNull<Node>(s);
            if (type.IsEnum)
                return Enum.Parse(type, s);
            return Convert.ChangeType(s, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        public virtual void _Notification(int what)
        {
        }
    }

    public class Node : Object
    {
        private Node parent;
        private readonly List<Node> children = new List<Node>();
        private bool inside;
        private bool ready;
        private bool queued;

        public string Name { get; set; }

        public Node()
        {
            Name = GetType().Name;
        }

        public virtual void _Ready() { }
        public virtual void _Process(float delta) { }
        public virtual void _Input(InputEvent inputEvent) { }

        public SceneTree GetTree() { return SceneTree.Instance; }
        public Viewport GetViewport() { return SceneTree.Instance.Root; }
        public Node GetParent() { return parent; }
        public T GetParent<T>() where T : class { return parent as T; }
        public int GetIndex() { return parent == null ? -1 : parent.children.IndexOf(this); }
        public bool IsInsideTree() { return inside; }
        public bool IsQueuedForDeletion() { return queued; }

        public Godot.Collections.Array GetChildren()
        {
            return new Godot.Collections.Array(children.Cast<object>());
        }

        /// <summary>Adds a child; in the tree, it and its children get _Ready, children first.</summary>
        public void AddChild(Node child, bool legibleUniqueName = false)
        {
            // A child that already has a parent is moved here, where Godot refuses and reports an
            // error.
            child.parent?.RemoveChild(child);
            string name = child.Name;
            for (int i = 2; children.Any(c => c.Name == child.Name); i++)
                child.Name = "@" + name + "@" + i;
            child.parent = this;
            children.Add(child);
            if (inside)
                child.enter();
        }

        private void enter()
        {
            inside = true;
            foreach (Node c in children.ToList())
                c.enter();
            if (!ready)
            {
                ready = true;
                _Ready();
            }
        }

        public void RemoveChild(Node child)
        {
            if (children.Remove(child))
            {
                child.parent = null;
                child.exit();
            }
        }

        private void exit()
        {
            inside = false;
            foreach (Node c in children)
                c.exit();
        }

        public void QueueFree()
        {
            // The node is only removed from its parent in the next frame call, not freed, so
            // references to it stay usable.
            queued = true;
            SceneTree.Instance.queueFree(this);
        }

        public bool HasNode(NodePath path) { return find(path.ToString()) != null; }
        public Node GetNode(NodePath path) { return find(path.ToString()); }
        public T GetNodeOrNull<T>(NodePath path) where T : class { return find(path.ToString()) as T; }

        /// <summary>
        /// The node at the relative path. A child that is not there is made as a T named by the
        /// path, standing in for the scene that would have held it.
        /// </summary>
        public T GetNode<T>(NodePath path) where T : class
        {
            string p = path.ToString();
            Node found = find(p);
            if (found == null)
            {
                int slash = p.LastIndexOf('/');
                Node owner = slash < 0 ? this : find(p.Substring(0, slash));
                found = (Node) Activator.CreateInstance(typeof(T));
                found.Name = p.Substring(slash + 1);
                owner.AddChild(found);
            }
            return (T) (object) found;
        }

        private Node find(string path)
        {
            if (path == "")
                return null;
            Node current = this;
            // Only relative paths are resolved; a path starting with "/" is not looked up from the
            // root as in Godot.
            foreach (string part in path.Split('/'))
            {
                current = part == ".." ? current.parent : current.children.FirstOrDefault(c => c.Name == part);
                if (current == null)
                    return null;
            }
            return current;
        }

        internal void propagateInput(InputEvent e)
        {
            _Input(e);
            foreach (Node c in children.ToList())
                c.propagateInput(e);
        }

        internal void propagateProcess(float delta)
        {
            _Process(delta);
            foreach (Node c in children.ToList())
                c.propagateProcess(delta);
        }

        internal void propagateNotification(int what)
        {
            foreach (Node c in children.ToList())
                c.propagateNotification(what);
            _Notification(what);
        }
    }

    /// <summary>Named by an alias only; no file access is used.</summary>
    public class File : Object { }

    public class MainLoop : Object
    {
        public const int NotificationWmQuitRequest = 1006;
    }

    /// <summary>The tree of nodes and the frame loop: input, process, timers and frees.</summary>
    public class SceneTree : MainLoop
    {
        public static SceneTree Instance { get; private set; }
        private readonly List<Node> toFree = new List<Node>();

        public Viewport Root { get; }

        public SceneTree(Vector2 size)
        {
            Instance = this;
            Root = new Viewport { Name = "root" };
            Root.Size = size;
            Root.enterAsRoot();
        }

        internal void queueFree(Node node) { toFree.Add(node); }

        public void input(InputEvent e) { Root.propagateInput(e); }

        public void frame(float delta)
        {
            Root.propagateProcess(delta);
            foreach (Node node in toFree.ToList())
                node.GetParent()?.RemoveChild(node);
            toFree.Clear();
        }

        public void quit() { Root.propagateNotification(NotificationWmQuitRequest); }
    }

    public class Viewport : Node
    {
        private Vector2 size;
        public Vector2 MousePosition { get; set; }

        /// <summary>Setting the size emits size_changed.</summary>
        public Vector2 Size
        {
            get { return size; }
            set { size = value; EmitSignal("size_changed"); }
        }

        public Vector2 GetMousePosition() { return MousePosition; }

        internal void enterAsRoot()
        {
            typeof(Node).GetMethod("enter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
        }
    }

    public struct NodePath
    {
        private readonly string path;
        public NodePath(string path) { this.path = path; }
        public static implicit operator NodePath(string path) { return new NodePath(path); }
        public static implicit operator string(NodePath path) { return path.path; }
        public override string ToString() { return path ?? ""; }
    }

    public class PackedScene : Object
    {
        private readonly string name;
        public PackedScene(string name) { this.name = name; }

        public T Instance<T>(int editState = 0) where T : class
        {
            // Makes a bare node of type T without any of the scene's children, unlike Godot, which
            // builds the saved scene.
            Node node = (Node) Activator.CreateInstance(typeof(T));
            node.Name = name;
            return (T) (object) node;
        }

        /// <summary>The loaded type whose class name is the scene's name.</summary>
        public Node Instance(int editState = 0)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
                .First(t => t.Name == name && typeof(Node).IsAssignableFrom(t));
            Node node = (Node) Activator.CreateInstance(type);
            node.Name = name;
            return node;
        }
    }

    public static class ResourceLoader
    {
        /// <summary>res://Dir/Name.tscn gives the scene Name.</summary>
        public static T Load<T>(string path, string typeHint = null, bool noCache = false) where T : class
        {
            // No file is read; the result is a PackedScene whatever the path holds.
            string file = path.Substring(path.LastIndexOf('/') + 1);
            return new PackedScene(file.Substring(0, file.LastIndexOf('.'))) as T;
        }
    }

    public static class GD
    {
        public static T Load<T>(string path) where T : class { return ResourceLoader.Load<T>(path); }
        public static void Print(params object[] what) { Console.WriteLine(string.Concat(what)); }
        public static void PrintErr(params object[] what) { Console.Error.WriteLine(string.Concat(what)); }
    }

    public static class OS
    {
        public static bool WindowFullscreen { get; set; }
        public static bool LowProcessorUsageMode { get; set; }
        public static string GetName() { return "X11"; }

        /// <summary>The user data folder: GODOT_USER_DATA, else one under the home folder.</summary>
        public static string GetUserDataDir()
        {
            string dir = Environment.GetEnvironmentVariable("GODOT_USER_DATA")
                ?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "godot", "app_userdata", "Vie");
            System.IO.Directory.CreateDirectory(dir);
            return dir;
        }
    }
}

namespace Godot.Collections
{
    public class Array : List<object>
    {
        public Array() { }
        public Array(IEnumerable<object> items) : base(items) { }
    }
}
