/*
 * A named, positioned text label that belongs to a HUD. It mirrors Button field for field and
 * differs only in the word its description uses and in the visitor overload that accept reaches.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Model
{
    public class Label : HUDElement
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
            // Hidden labels get an "invisible " prefix, while visible ones start directly with
            // "label".
            if (!visible)
                output += "invisible ";

            // For example, text "Score", name "top" and x 0, y 8 give: label "Score" on top @(0,
            // 8).
            output += "label \"" + text + "\" on " + name + " @(" + x + ", " + y + ")";
            return output;
        }

        public override void accept(IVisitor visitor) { visitor.visit(this); }
    }
}
