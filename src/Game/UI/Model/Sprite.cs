/*
 * A named, positioned image entry on a HUD. It has an image in place of text, so its description
 * reports the image rather than a quoted caption.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.UI.Model
{
    public class Sprite : HUDElement
    {
        public string name;
        public bool visible;
        public string image;
        public int x;
        public int y;

        [Reference]
        public HUD hud;

        public string getName() { return name; }
        public bool getVisible() { return visible; }
        public string getImage() { return image; }
        public int getX() { return x; }
        public int getY() { return y; }
        public HUD getHud() { return hud; }

        public override string ToString()
        {
            string output = "";
            // Hidden sprites get an "invisible " prefix.
            if (!visible)
                output += "invisible ";

            // For example, name "hero", image "ship.png" and x 10, y 20 give: sprite on hero shows
            // ship.png @(10, 20).
            output += "sprite on " + name + " shows " + image + " @(" + x + ", " + y + ")";
            return output;
        }

        public override void accept(IVisitor visitor) { visitor.visit(this); }
    }
}
