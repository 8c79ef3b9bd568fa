// Stand-in for the Godot 3 C# API (GodotSharp), not Godot itself: the canvas items, controls,
// widgets, input events and value types the UI uses, as plain values. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Godot
{
    public struct Vector2
    {
        public float x;
        public float y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
        public override string ToString() { return "(" + x + ", " + y + ")"; }
    }

    public struct Rect2
    {
        public Vector2 Position;
        public Vector2 Size;
        public Rect2(Vector2 position, Vector2 size) { Position = position; Size = size; }

        public bool HasPoint(Vector2 p)
        {
            return p.x >= Position.x && p.x < Position.x + Size.x && p.y >= Position.y && p.y < Position.y + Size.y;
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }

        /// <summary>Six hex digits read as RGB, eight as ARGB.</summary>
        public Color(string rgba)
        {
            // Unlike Godot 3, a leading "#" is not accepted; the hex digits must start the string.
            Func<int, float> at = i => Convert.ToInt32(rgba.Substring(i, 2), 16) / 255f;
            int o = rgba.Length == 8 ? 2 : 0;
            a = o == 2 ? at(0) : 1;
            r = at(o); g = at(o + 2); b = at(o + 4);
        }

        /// <summary>
        /// Alpha is always left out and channels are truncated, so Gold's green 0.84 gives 214,
        /// "d6"; Godot 3's ToHtml includes alpha by default.
        /// </summary>
        public string ToHtml() { return ((int) (r * 255)).ToString("x2") + ((int) (g * 255)).ToString("x2") + ((int) (b * 255)).ToString("x2"); }
    }

    public static class Colors
    {
        public static Color Green { get { return new Color(0, 1, 0); } }
        public static Color Gold { get { return new Color(1, 0.84f, 0); } }
        public static Color White { get { return new Color(1, 1, 1); } }
    }

    public enum ButtonList { Left = 1, Right = 2, Middle = 3 }
    public enum KeyList { Backspace = 16777220 }

    public class InputEvent : Object { }
    public class InputEventWithModifiers : InputEvent { }
    public class InputEventMouse : InputEventWithModifiers { public Vector2 Position { get; set; } }
    public class InputEventMouseButton : InputEventMouse
    {
        public int ButtonIndex { get; set; }
        public bool Pressed { get; set; }
    }
    public class InputEventKey : InputEventWithModifiers
    {
        public uint Scancode { get; set; }
        public bool Pressed { get; set; }
        public bool Echo { get; set; }
    }

    public class CanvasItem : Node
    {
        public bool Visible { get; set; } = true;
    }

    public class Node2D : CanvasItem
    {
        public Vector2 Position { get; set; }
    }

    public class Sprite : Node2D { }
    public class KinematicBody2D : Node2D { }
    public class CollisionShape2D : Node2D { }

    public class Control : CanvasItem
    {
        public Vector2 RectPosition { get; set; }
        public Vector2 RectSize { get; set; }
        public string HintTooltip { get; set; }
        public Dictionary<string, Color> ColorOverrides { get; } = new Dictionary<string, Color>();

        public Vector2 RectGlobalPosition
        {
            get { return GetParent() is Control c ? c.RectGlobalPosition + RectPosition : RectPosition; }
        }

        public void SetSize(Vector2 size, bool keepMargins = false) { RectSize = size; }
        public void AddColorOverride(string name, Color color) { ColorOverrides[name] = color; }
    }

    public class Panel : Control { }

    public class TabContainer : Control
    {
        private readonly Dictionary<int, string> titles = new Dictionary<int, string>();
        public void SetTabTitle(int tab, string title) { titles[tab] = title; }
        public string GetTabTitle(int tab) { return titles.TryGetValue(tab, out string t) ? t : ""; }
    }

    public class GraphEdit : Control
    {
        public Vector2 ScrollOffset { get; set; }
        public float Zoom { get; set; } = 1;
        public List<(string from, int fromPort, string to, int toPort)> Connections { get; } = new List<(string, int, string, int)>();

        public Error ConnectNode(string from, int fromPort, string to, int toPort)
        {
            Connections.Add((from, fromPort, to, toPort));
            return Error.Ok;
        }

        public void DisconnectNode(string from, int fromPort, string to, int toPort)
        {
            Connections.Remove((from, fromPort, to, toPort));
        }
    }

    public class GraphNode : Control
    {
        public enum OverlayEnum { Disabled = 0, Breakpoint = 1, Position = 2 }
        private readonly Dictionary<int, Color> left = new Dictionary<int, Color>();
        private readonly Dictionary<int, Color> right = new Dictionary<int, Color>();

        public string Title { get; set; }
        public Vector2 Offset { get; set; }
        public bool Selected { get; set; }
        public OverlayEnum Overlay { get; set; }

        /// <summary>
        /// Only the colors are kept; the enable flags, types and custom icons are ignored, so a
        /// disabled slot still reports its color.
        /// </summary>
        public void SetSlot(int idx, bool enableLeft, int typeLeft, Color colorLeft, bool enableRight, int typeRight, Color colorRight, object customLeft = null, object customRight = null)
        {
            left[idx] = colorLeft;
            right[idx] = colorRight;
        }

        public Color GetSlotColorLeft(int idx) { return left.TryGetValue(idx, out Color c) ? c : Colors.White; }
        public Color GetSlotColorRight(int idx) { return right.TryGetValue(idx, out Color c) ? c : Colors.White; }
    }

    public class BaseButton : Control
    {
        public bool Disabled { get; set; }
        public bool Pressed { get; set; }
    }

    public class Button : BaseButton
    {
        public string Text { get; set; }
    }

    public class CheckBox : Button { }

    public class OptionButton : Button
    {
        private readonly List<(string text, int id)> items = new List<(string, int)>();
        private int selected = -1;

        /// <summary>Five entries an item, as Godot 3 reports them.</summary>
        public Godot.Collections.Array Items
        {
            get { return new Godot.Collections.Array(items.SelectMany(i => new object[] { i.text, null, null, i.id, null })); }
        }

        public int Selected
        {
            get { return selected; }
            // An index at or beyond the item count becomes -1 with empty text here, where Godot
            // reports an error.
            set { selected = value < items.Count ? value : -1; Text = selected >= 0 ? items[selected].text : ""; }
        }

        public void AddItem(string label, int id = -1) { items.Add((label, id)); }

        public void RemoveItem(int idx)
        {
            items.RemoveAt(idx);
            if (selected >= items.Count) Selected = -1;
        }

        /// <summary>A negative index is ignored.</summary>
        public void Select(int idx) { if (idx >= 0) Selected = idx; }
    }

    public class LineEdit : Control
    {
        public string Text { get; set; } = "";
        public bool ExpandToTextLength { get; set; }
    }

    public class RichTextLabel : Control
    {
        public string BbcodeText { get; set; } = "";
    }

    /// <summary>A one-shot or repeating timer that emits timeout as the frame loop's time passes.</summary>
    public class Timer : Node
    {
        private float left = -1;
        public float WaitTime { get; set; } = 1;
        public bool OneShot { get; set; }

        public void Start(float timeSec = -1)
        {
            left = timeSec > 0 ? timeSec : WaitTime;
        }

        public override void _Process(float delta)
        {
            if (left < 0)
                return;
            left -= delta;
            if (left <= 0)
            {
                left = OneShot ? -1 : WaitTime;
                EmitSignal("timeout");
            }
        }
    }
}
