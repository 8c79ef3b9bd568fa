/*
 * A named, positioned button that belongs to a HUD: its fields are exposed through plain getters,
 * ToString builds a one-line description, and accept hands the button to the visitor's Button
 * overload.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Model
{
    public class Button : HUDElement
    {
        public string name;
        public bool visible;
        public string text;
        public int x;
        public int y;

        [Reference]
        public HUD hud;

        public string getName() { return name; }
        public bool getVisible() { return visible; }
        public string getText() { return text; }
        public int getX() { return x; }
        public int getY() { return y; }
        public HUD getHud() { return hud; }

        public override string ToString()
        {
            string output = "";
            // Hidden buttons get an "invisible " prefix, while visible ones start directly with
            // "button".
            if (!visible)
                output += "invisible ";

            // For example, text "Go", name "menu" and x 3, y 4 give: button "Go" on menu @(3, 4).
            output += "button \"" + text + "\" on " + name + " @(" + x + ", " + y + ")";
            return output;
        }

        public override void accept(IVisitor visitor) { visitor.visit(this); }
    }
}
