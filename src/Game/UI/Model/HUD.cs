/*
 * Holds the elements shown on screen and the games linked to a program. Lookups by name scan the
 * element set in its iteration order and return the first element of the requested kind with that
 * name, or null if none matches. ToString joins each element's own description into one line per
 * element. The meta-object link is private and reachable only through its getter and setter.
 */
using Delta.Game.Play.Model;
using Delta.LiveMM.Diagram.Model;
using Delta.Model.BaseType;

namespace Delta.Game.UI.Model
{
    public class HUD : IPatchable, INode
    {
        [Reference]
        private IMetaObject metaObject;
        public Set<HUDElement> elements;
        public Set<VieGame> games;
        [Reference]
        public Program program;

        public IMetaObject getMetaObject() { return this.metaObject; }
        public Set<HUDElement> getElements() { return this.elements; }
        public Set<VieGame> getGames() { return this.games; }
        public Program getProgram() { return this.program; }

        /// <summary>
        /// A linear scan: Buttons or Labels with the same name are skipped, and if several sprites
        /// share a name, whichever the set yields first is returned.
        /// </summary>
        public Sprite getSprite(string name)
        {
            Sprite s = null;
            foreach (HUDElement e in this.elements)
            {
                // The type test runs before the cast, so the cast cannot throw.
                if (e is Sprite && ((Sprite)e).name == name)
                {
                    s = (Sprite)e;
                    break;
                }
            }
            return s;
        }

        /// <summary>
        /// Works the same way as getSprite, but matches only Button elements.
        /// </summary>
        public Button getButton(string name)
        {
            Button b = null;
            foreach (HUDElement e in this.elements)
            {
                if (e is Button && ((Button)e).name == name)
                {
                    b = (Button)e;
                    break;
                }
            }
            return b;
        }

        /// <summary>
        /// Works the same way as getSprite, but matches only Label elements.
        /// </summary>
        public Label getLabel(string name)
        {
            Label l = null;
            foreach (HUDElement e in this.elements)
            {
                if (e is Label && ((Label)e).name == name)
                {
                    l = (Label)e;
                    break;
                }
            }
            return l;
        }

        public override string ToString()
        {
            string output = "";

            // An empty set gives an empty string, and every line, including the last one, ends
            // with a newline.
            foreach (HUDElement e in this.elements)
                output += e.ToString() + "\n";

            return output;
        }

        public void setMetaObject(IMetaObject metaObject) { this.metaObject = metaObject; }

        public void accept(IVisitor visitor) { visitor.visit(this); }
    }
}
