/*
 * Turns high-level UI edits on buttons, labels, sprites and HUDs into lists of primitive model
 * operations, which are appended to the edit operation that triggered them. generate takes an
 * event and, if it is an IOperation, calls accept so the operation dispatches back to the visit
 * overload for its own concrete type. Each visit reads the target meta-object and its live object.
 * Setters store the field's current value on the operation through Patcher.encode. Every visit
 * then appends ObjectCreate, ObjectSet, ObjectDelete, SetAdd or SetRemove steps in a fixed order.
 * The static Field and StringValue pairs name each model field and the type it belongs to.
 */
using System;
using Delta.Model.BaseOperation;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.Model.QualifiedName;
using Delta.Runtime;
using Delta.Game.Play.Model;
using Delta.Game.UI.Model;
using Delta.Game.UI.Operation;
using Delta.LiveMM.Diagram.Model;

namespace Delta.Game.UI.Runtime
{
    /// <summary>
    /// Visitor that does no model changes itself; its only output is the operations it adds to each
    /// visited operation through addOperation.
    /// </summary>
    public class Generator : IGenerator, Delta.Game.UI.Operation.IVisitor
    {
        /// <summary>
        /// The Patcher instance is consulted only when a HUD is created, to allocate meta-objects
        /// for the HUD's two owned sets; the encode calls elsewhere are static.
        /// </summary>
        private readonly Patcher patcher;

        public Generator(Patcher patcher)
        {
            this.patcher = patcher;
        }

        /// <summary>
        /// An event that is not an IOperation gives null from the as-cast and is ignored, so no
        /// primitive operations are produced for it.
        /// </summary>
        public void generate(Event evt)
        {
            IOperation operation = evt as IOperation;
            if (operation != null) operation.accept(this);
        }

        /// <summary>
        /// Each type name is the System.Type's ToString, which is its full name, for example
        /// "System.String" for typeof(string) or "System.Int32" for typeof(int).
        /// </summary>
        private static readonly System.Type ButtonObjectType = typeof(Button);
        private static readonly StringValue ButtonType = 
            new StringValue(ButtonObjectType.ToString());

        private static readonly System.Type ButtonNameObjectType = typeof(string);
        private static readonly StringValue ButtonNameType = 
            new StringValue(ButtonNameObjectType.ToString());
        /// <summary>
        /// Field names are plain strings matched against the model object's fields; Button, Label
        /// and Sprite each reuse the same names ("name", "visible", "x", "y", "hud") through
        /// separate Field instances.
        /// </summary>
        private static readonly Field ButtonNameField = new Field("name");

        private static readonly System.Type ButtonVisibleObjectType = typeof(bool);
        private static readonly StringValue ButtonVisibleType = 
            new StringValue(ButtonVisibleObjectType.ToString());
        private static readonly Field ButtonVisibleField = new Field("visible");

        private static readonly System.Type ButtonTextObjectType = typeof(string);
        private static readonly StringValue ButtonTextType = 
            new StringValue(ButtonTextObjectType.ToString());
        private static readonly Field ButtonTextField = new Field("text");

        private static readonly System.Type ButtonXObjectType = typeof(int);
        private static readonly StringValue ButtonXType =
            new StringValue(ButtonXObjectType.ToString());
        private static readonly Field ButtonXField = new Field("x");

        private static readonly System.Type ButtonYObjectType = typeof(int);
        private static readonly StringValue ButtonYType =
            new StringValue(ButtonYObjectType.ToString());
        private static readonly Field ButtonYField = new Field("y");

        private static readonly System.Type ButtonHudObjectType = typeof(HUD);
        private static readonly StringValue ButtonHudType =
            new StringValue(ButtonHudObjectType.ToString());
        private static readonly Field ButtonHudField = new Field("hud");

        /// <summary>
        /// HUDType is the type name passed to ObjectCreate and ObjectDelete when the HUD object
        /// itself is made or removed.
        /// </summary>
        private static readonly System.Type HUDObjectType = typeof(HUD);
        private static readonly StringValue HUDType =
            new StringValue(HUDObjectType.ToString());

        private static readonly System.Type HUDMetaObjectObjectType =
          typeof(IMetaObject);
        private static readonly StringValue HUDMetaObjectType =
            new StringValue(HUDMetaObjectObjectType.ToString());
        private static readonly Field HUDMetaObjectField =
          new Field("metaObject");

        /// <summary>
        /// ToString on a constructed generic type includes its type argument, so the elements set
        /// and the games set get different type names even though both are Set instances.
        /// </summary>
        private static readonly System.Type HUDElementsObjectType =
          typeof(Set<HUDElement>);
        private static readonly StringValue HUDElementsType =
            new StringValue(HUDElementsObjectType.ToString());
        private static readonly Field HUDElementsField =
          new Field("elements");

        private static readonly System.Type HUDGamesObjectType =
          typeof(Set<VieGame>);
        private static readonly StringValue HUDGamesType =
            new StringValue(HUDGamesObjectType.ToString());
        private static readonly Field HUDGamesField =
          new Field("games");

        /// <summary>
        /// The program field holds a Path to the Program meta-object, set when the HUD is created
        /// and cleared when it is deleted.
        /// </summary>
        private static readonly System.Type HUDProgramObjectType =
          typeof(Program);
        private static readonly StringValue HUDProgramType =
            new StringValue(HUDProgramObjectType.ToString());
        private static readonly Field HUDProgramField =
          new Field("program");

        private static readonly System.Type HUDElementObjectType =
          typeof(HUDElement);
        private static readonly StringValue HUDElementType =
            new StringValue(HUDElementObjectType.ToString());

        private static readonly System.Type HUDElementMetaObjectObjectType =
          typeof(IMetaObject);
        private static readonly StringValue HUDElementMetaObjectType =
            new StringValue(HUDElementMetaObjectObjectType.ToString());
        private static readonly Field HUDElementMetaObjectField =
          new Field("metaObject");

        /// <summary>
        /// Label constants mirror the Button ones field for field, so the label visits below can
        /// follow the same step order.
        /// </summary>
        private static readonly System.Type LabelObjectType = typeof(Label);
        private static readonly StringValue LabelType =
            new StringValue(LabelObjectType.ToString());

        private static readonly System.Type LabelNameObjectType = typeof(string);
        private static readonly StringValue LabelNameType =
            new StringValue(LabelNameObjectType.ToString());
        private static readonly Field LabelNameField = new Field("name");

        private static readonly System.Type LabelVisibleObjectType = typeof(bool);
        private static readonly StringValue LabelVisibleType =
            new StringValue(LabelVisibleObjectType.ToString());
        private static readonly Field LabelVisibleField = new Field("visible");

        private static readonly System.Type LabelTextObjectType = typeof(string);
        private static readonly StringValue LabelTextType =
            new StringValue(LabelTextObjectType.ToString());
        private static readonly Field LabelTextField = new Field("text");

        private static readonly System.Type LabelXObjectType = typeof(int);
        private static readonly StringValue LabelXType =
            new StringValue(LabelXObjectType.ToString());
        private static readonly Field LabelXField = new Field("x");

        private static readonly System.Type LabelYObjectType = typeof(int);
        private static readonly StringValue LabelYType =
          new StringValue(LabelYObjectType.ToString());
        private static readonly Field LabelYField = new Field("y");

        private static readonly System.Type LabelHudObjectType = typeof(HUD);
        private static readonly StringValue LabelHudType =
            new StringValue(LabelHudObjectType.ToString());
        private static readonly Field LabelHudField = new Field("hud");

        /// <summary>
        /// Sprite has "image" where Button and Label have "text"; the other fields match.
        /// </summary>
        private static readonly System.Type SpriteObjectType = typeof(Sprite);
        private static readonly StringValue SpriteType =
            new StringValue(SpriteObjectType.ToString());

        private static readonly System.Type SpriteNameObjectType = typeof(string);
        private static readonly StringValue SpriteNameType =
            new StringValue(SpriteNameObjectType.ToString());
        private static readonly Field SpriteNameField = new Field("name");

        private static readonly System.Type SpriteVisibleObjectType = typeof(bool);
        private static readonly StringValue SpriteVisibleType =
            new StringValue(SpriteVisibleObjectType.ToString());
        private static readonly Field SpriteVisibleField = new Field("visible");

        private static readonly System.Type SpriteImageObjectType = typeof(string);
        private static readonly StringValue SpriteImageType =
            new StringValue(SpriteImageObjectType.ToString());
        private static readonly Field SpriteImageField = new Field("image");

        private static readonly System.Type SpriteXObjectType = typeof(int);
        private static readonly StringValue SpriteXType =
            new StringValue(SpriteXObjectType.ToString());
        private static readonly Field SpriteXField = new Field("x");

        private static readonly System.Type SpriteYObjectType = typeof(int);
        private static readonly StringValue SpriteYType =
            new StringValue(SpriteYObjectType.ToString());
        private static readonly Field SpriteYField = new Field("y");

        private static readonly System.Type SpriteHudObjectType = typeof(HUD);
        private static readonly StringValue SpriteHudType =
            new StringValue(SpriteHudObjectType.ToString());
        private static readonly Field SpriteHudField = new Field("hud");

        /// <summary>
        /// Creates the button and sets every field, giving 9 operations in total. Name and text are
        /// set to null before the empty string, so each passes through null once. Visible becomes
        /// false, x and y become 0, and the hud field, set last, points at the owning HUD's Path.
        /// The cast to HUD throws InvalidCastException if the HUD meta-object holds an object of
        /// another type.
        /// </summary>
        public void visit(ButtonCreate op)
        {
            ID bid = op.getB().getKey();
            Path b = new Path(bid);
            IMetaObject hmo = op.getHud();
            Path h = new Path(hmo.getKey());
            HUD hud = (HUD) hmo.getObject();

            // ObjectCreate must come first so that every ObjectSet that follows targets an
            // existing object.
            op.addOperation(new ObjectCreate(bid, ButtonType));
            op.addOperation(new ObjectSet(b, ButtonNameField, NullValue.Null));
            op.addOperation(new ObjectSet(b, ButtonNameField, new StringValue("")));
            op.addOperation(new ObjectSet(b, ButtonTextField, NullValue.Null));
            op.addOperation(new ObjectSet(b, ButtonTextField, new StringValue("")));
            op.addOperation(new ObjectSet(b, ButtonVisibleField, new BoolValue(false)));
            op.addOperation(new ObjectSet(b, ButtonXField, new IntValue(0)));
            op.addOperation(new ObjectSet(b, ButtonYField, new IntValue(0)));
            op.addOperation(new ObjectSet(b, ButtonHudField, h));
        }

        /// <summary>
        /// Reverses creation in 9 steps. Text and name go to the empty string and then to null,
        /// which is the reverse of the null-then-empty order used on creation. Visible, x and y are
        /// reset to their defaults, the hud link is cleared, and ObjectDelete comes last so that no
        /// ObjectSet refers to a deleted object.
        /// </summary>
        public void visit(ButtonDelete op)
        {
            IMetaObject bmo = op.getB();
            ID bid = bmo.getKey();
            Path b = new Path(bid);
            Button button = (Button) bmo.getObject();

            op.addOperation(new ObjectSet(b, ButtonTextField, new StringValue("")));
            op.addOperation(new ObjectSet(b, ButtonTextField, NullValue.Null));
            op.addOperation(new ObjectSet(b, ButtonVisibleField, new BoolValue(false)));
            op.addOperation(new ObjectSet(b, ButtonNameField, new StringValue("")));
            op.addOperation(new ObjectSet(b, ButtonNameField, NullValue.Null));
            op.addOperation(new ObjectSet(b, ButtonXField, new IntValue(0)));
            op.addOperation(new ObjectSet(b, ButtonYField, new IntValue(0)));
            op.addOperation(new ObjectSet(b, ButtonHudField, NullValue.Null));
            op.addOperation(new ObjectDelete(bid, ButtonType));
        }

        /// <summary>
        /// The old name is read from the live Button before the new ObjectSet is appended, so what
        /// setOldName stores is the value in effect before this edit.
        /// </summary>
        public void visit(ButtonSetName op)
        {
            IMetaObject bmo = op.getB();
            Path b = new Path(bmo.getKey());
            Button button = (Button) bmo.getObject();
            StringValue name = op.getName();

            op.setOldName(Patcher.encode(button.name));

            op.addOperation(new ObjectSet(b, ButtonNameField, name));
        }
        
        /// <summary>
        /// Both coordinates are captured before either ObjectSet is added. For a button at (10, 20)
        /// moved to (30, 40), old x 10 and old y 20 are stored, then x is set to 30 and y to 40, in
        /// that order.
        /// </summary>
        public void visit(ButtonSetLocation op)
        {
            IMetaObject bmo = op.getB();
            Path b = new Path(bmo.getKey());
            Button button = (Button) bmo.getObject();
            IntValue x = op.getX();

            op.setOldX(Patcher.encode(button.x));
            IntValue y = op.getY();
            op.setOldY(Patcher.encode(button.y));

            op.addOperation(new ObjectSet(b, ButtonXField, x));
            op.addOperation(new ObjectSet(b, ButtonYField, y));
        }
        
        /// <summary>
        /// Same pattern as the name setter: encode the live text into the operation, then append
        /// one ObjectSet carrying the new StringValue unchanged.
        /// </summary>
        public void visit(ButtonSetText op)
        {
            IMetaObject bmo = op.getB();
            Path b = new Path(bmo.getKey());
            Button button = (Button) bmo.getObject();
            StringValue text = op.getText();

            op.setOldText(Patcher.encode(button.text));

            op.addOperation(new ObjectSet(b, ButtonTextField, text));
        }
        
        /// <summary>
        /// The encoded old bool is stored before the single ObjectSet that applies the new
        /// visibility.
        /// </summary>
        public void visit(ButtonSetVisible op)
        {
            IMetaObject bmo = op.getB();
            Path b = new Path(bmo.getKey());
            Button button = (Button) bmo.getObject();
            BoolValue visible = op.getVisible();

            op.setOldVisible(Patcher.encode(button.visible));

            op.addOperation(new ObjectSet(b, ButtonVisibleField, visible));
        }

        /// <summary>
        /// The two set meta-objects are allocated through the patcher while operations are being
        /// generated, so each call makes fresh keys for them. Order of the 6 steps: create the HUD,
        /// link the program, then for each set create it before the HUD field is pointed at it, so
        /// no field refers to a missing object.
        /// </summary>
        public void visit(HUDCreate op)
        {
            ID hmoid = op.getHud().getKey();
            Path hmo = new Path(hmoid);
            // Only the key of each new meta-object is kept; the collection objects themselves are
            // then made in the model by the ObjectCreate steps below.
            ID eid = patcher.createMetaObject<Set<HUDElement>>().getKey();
            Path e = new Path(eid);
            ID gid = patcher.createMetaObject<Set<VieGame>>().getKey();
            Path g = new Path(gid);
            IMetaObject pmo = op.getProgram();
            Path p = new Path(pmo.getKey());
            Program program = (Program) pmo.getObject();

            op.addOperation(new ObjectCreate(hmoid, HUDType));
            op.addOperation(new ObjectSet(hmo, HUDProgramField, p));
            op.addOperation(new ObjectCreate(eid, HUDElementsType));
            op.addOperation(new ObjectSet(hmo, HUDElementsField, e));
            op.addOperation(new ObjectCreate(gid, HUDGamesType));
            op.addOperation(new ObjectSet(hmo, HUDGamesField, g));
                
        }

        /// <summary>
        /// Deletion reverses creation. The program link is cleared first, then both owned sets are
        /// unlinked and deleted, and the HUD itself is deleted last.
        /// </summary>
        public void visit(HUDDelete op)
        {
            IMetaObject hmo = op.getHud();
            ID hmoid = hmo.getKey();
            Path h = new Path(hmoid);
            HUD hud = (HUD) hmo.getObject();
            
            // The set keys come from the live HUD object before any operation runs, because the
            // field-clearing steps below leave the HUD with no reference to them.
            ID eid = hud.getElements().getMetaObject().getKey();
            Path e = new Path(eid);
            ID gid = hud.getGames().getMetaObject().getKey();
            Path g = new Path(gid);

            // A HUD with no program stores null as its old program, so the operation always has a
            // value set whichever branch runs.
            if (hud.program != null) {
            	op.setOldProgram(hud.program.getMetaObject());
        	} else {
        		op.setOldProgram(null);
        	}
            
            // All three links are nulled before any ObjectDelete, so the HUD never refers to a set
            // that has already been deleted.
            op.addOperation(new ObjectSet(h, HUDProgramField, NullValue.Null));
            op.addOperation(new ObjectSet(h, HUDElementsField, NullValue.Null));
            op.addOperation(new ObjectSet(h, HUDGamesField, NullValue.Null));
            op.addOperation(new ObjectDelete(eid, HUDElementsType));
            op.addOperation(new ObjectDelete(gid, HUDGamesType));
            op.addOperation(new ObjectDelete(hmoid, HUDType));
        }

        /// <summary>
        /// HUDUpdate operations produce no primitive operations here; accepting one appends
        /// nothing.
        /// </summary>
        public void visit(HUDUpdateDelete op)
        {
        }

        public void visit(HUDUpdateName op)
        {
        }

        public void visit(HUDUpdateLocation op)
        {
        }

        public void visit(HUDUpdateType op)
        {
        }

        public void visit(HUDUpdateWhen op)
        {
        }

        /// <summary>
        /// The target set is found through the HUD object's elements meta-object rather than from
        /// the operation. The element is added by its Path, so the set holds references and not
        /// copies.
        /// </summary>
        public void visit(HUDAddElement op)
        {
            IMetaObject hmo = op.getHud();
            Path h = new Path(hmo.getKey());
            // The cast requires the HUD meta-object to hold a HUD; the elements meta-object key
            // must already exist, which holds for HUDs built by the create visit above.
            Path e = new Path(((HUD) hmo.getObject()).getElements().getMetaObject().getKey());
            IMetaObject emo = op.getE();
            Path em = new Path(emo.getKey());
            HUDElement element = (HUDElement) emo.getObject();

            op.addOperation(new SetAdd(e, em));
        }

        /// <summary>
        /// Mirrors HUDAddElement, with SetRemove on the same set path and the element's Path as the
        /// value.
        /// </summary>
        public void visit(HUDRemoveElement op)
        {
            IMetaObject hmo = op.getHud();
            Path h = new Path(hmo.getKey());
            Path e = new Path(((HUD) hmo.getObject()).getElements().getMetaObject().getKey());
            IMetaObject emo = op.getE();
            Path em = new Path(emo.getKey());
            HUDElement element = (HUDElement) emo.getObject();

            op.addOperation(new SetRemove(e, em));
        }

        /// <summary>
        /// Same lookup as for elements, but on the games set. One SetAdd links the game's
        /// meta-object Path.
        /// </summary>
        public void visit(HUDAddGame op)
        {
            IMetaObject hmo = op.getHud();
            Path h = new Path(hmo.getKey());
            Path g = new Path(((HUD) hmo.getObject()).getGames().getMetaObject().getKey());
            IMetaObject gmo = op.getG();
            Path gm = new Path(gmo.getKey());
            VieGame game = (VieGame) gmo.getObject();

            op.addOperation(new SetAdd(g, gm));
        }

        /// <summary>
        /// One SetRemove on the HUD's games set using the game's Path; the HUD's own fields are not
        /// touched.
        /// </summary>
        public void visit(HUDRemoveGame op)
        {
            IMetaObject hmo = op.getHud();
            Path h = new Path(hmo.getKey());
            Path g = new Path(((HUD) hmo.getObject()).getGames().getMetaObject().getKey());
            IMetaObject gmo = op.getG();
            Path gm = new Path(gmo.getKey());
            VieGame game = (VieGame) gmo.getObject();

            op.addOperation(new SetRemove(g, gm));
        }

        /// <summary>
        /// Deleting a HUD element through this generic operation produces nothing here; labels,
        /// buttons and sprites have their own delete visits.
        /// </summary>
        public void visit(HUDElementDelete op)
        {
        }

        /// <summary>
        /// Same 9-step shape as button creation, except text is initialized before name. The final
        /// ObjectSet links the label to the HUD's Path.
        /// </summary>
        public void visit(LabelCreate op)
        {
            ID lid = op.getL().getKey();
            Path l = new Path(lid);
            IMetaObject hmo = op.getHud();
            Path h = new Path(hmo.getKey());
            HUD hud = (HUD) hmo.getObject();

            op.addOperation(new ObjectCreate(lid, LabelType));
            op.addOperation(new ObjectSet(l, LabelTextField, NullValue.Null));
            op.addOperation(new ObjectSet(l, LabelTextField, new StringValue("")));
            op.addOperation(new ObjectSet(l, LabelNameField, NullValue.Null));
            op.addOperation(new ObjectSet(l, LabelNameField, new StringValue("")));
            op.addOperation(new ObjectSet(l, LabelVisibleField, new BoolValue(false)));
            op.addOperation(new ObjectSet(l, LabelXField, new IntValue(0)));
            op.addOperation(new ObjectSet(l, LabelYField, new IntValue(0)));
            op.addOperation(new ObjectSet(l, LabelHudField, h));
        }

        /// <summary>
        /// Mirrors LabelCreate in reverse. Text, then name, go from the empty string to null;
        /// visible, x and y are reset; the hud link is cleared; the object is deleted last.
        /// </summary>
        public void visit(LabelDelete op)
        {
            IMetaObject lmo = op.getL();
            ID lid = lmo.getKey();
            Path l = new Path(lid);
            Label label = (Label) lmo.getObject();
            
            op.addOperation(new ObjectSet(l, LabelTextField, new StringValue("")));
            op.addOperation(new ObjectSet(l, LabelTextField, NullValue.Null));
            op.addOperation(new ObjectSet(l, LabelNameField, new StringValue("")));
            op.addOperation(new ObjectSet(l, LabelNameField, NullValue.Null));
            op.addOperation(new ObjectSet(l, LabelVisibleField, new BoolValue(false)));
            op.addOperation(new ObjectSet(l, LabelXField, new IntValue(0)));
            op.addOperation(new ObjectSet(l, LabelYField, new IntValue(0)));
            op.addOperation(new ObjectSet(l, LabelHudField, NullValue.Null));
            op.addOperation(new ObjectDelete(lid, LabelType));
        }

        /// <summary>
        /// Stores the encoded current label name before appending the ObjectSet for the new one.
        /// </summary>
        public void visit(LabelSetName op)
        {
            IMetaObject lmo = op.getL();
            Path l = new Path(lmo.getKey());
            Label label = (Label) lmo.getObject();
            StringValue name = op.getName();
            
            op.setOldName(Patcher.encode(label.name));

            op.addOperation(new ObjectSet(l, LabelNameField, name));
        }

        /// <summary>
        /// As with buttons, old x and y are both read from the live Label before the two ObjectSet
        /// steps for x and then y.
        /// </summary>
        public void visit(LabelSetLocation op)
        {
            IMetaObject lmo = op.getL();
            Path l = new Path(lmo.getKey());
            Label label = (Label) lmo.getObject();
            IntValue x = op.getX();

            op.setOldX(Patcher.encode(label.x));
            IntValue y= op.getY();
            op.setOldY(Patcher.encode(label.y));

            op.addOperation(new ObjectSet(l, LabelXField, x));
            op.addOperation(new ObjectSet(l, LabelYField, y));
        }

        /// <summary>
        /// The old text is captured from the live Label, then one ObjectSet applies the new text.
        /// </summary>
        public void visit(LabelSetText op)
        {
            IMetaObject lmo = op.getL();
            Path l = new Path(lmo.getKey());
            Label label = (Label) lmo.getObject();
            StringValue text = op.getText();
            
            op.setOldText(Patcher.encode(label.text));

            op.addOperation(new ObjectSet(l, LabelTextField, text));
        }

        /// <summary>
        /// Stores the label's current visibility before the new value is set.
        /// </summary>
        public void visit(LabelSetVisible op)
        {
            IMetaObject lmo = op.getL();
            Path l = new Path(lmo.getKey());
            Label label = (Label) lmo.getObject();
            BoolValue visible = op.getVisible();
            
            op.setOldVisible(Patcher.encode(label.visible));

            op.addOperation(new ObjectSet(l, LabelVisibleField, visible));
        }

        /// <summary>
        /// Sprite creation takes 9 steps in a different order from Button and Label. Visible is set
        /// first, then name (null then empty string), then x and y. The hud link comes before
        /// image, which also goes through null to the empty string last.
        /// </summary>
        public void visit(SpriteCreate op)
        {
            ID sid = op.getS().getKey();
            Path s = new Path(sid);
            IMetaObject hmo = op.getHud();
            Path h = new Path(hmo.getKey());
            HUD hud = (HUD) hmo.getObject();

            op.addOperation(new ObjectCreate(sid, SpriteType));
            op.addOperation(new ObjectSet(s, SpriteVisibleField,new BoolValue(false)));
            op.addOperation(new ObjectSet(s, SpriteNameField, NullValue.Null));
            op.addOperation(new ObjectSet(s, SpriteNameField, new StringValue("")));
            op.addOperation(new ObjectSet(s, SpriteXField, new IntValue(0)));
            op.addOperation(new ObjectSet(s, SpriteYField, new IntValue(0)));
            op.addOperation(new ObjectSet(s, SpriteHudField, h));
            op.addOperation(new ObjectSet(s, SpriteImageField, NullValue.Null));
            op.addOperation(new ObjectSet(s, SpriteImageField, new StringValue("")));
        }

        /// <summary>
        /// Deletion resets visible and position, moves name and then image from the empty string to
        /// null, clears the hud link, and deletes the object in the final step.
        /// </summary>
        public void visit(SpriteDelete op)
        {
            IMetaObject smo = op.getS();
            ID sid = smo.getKey();
            Path s = new Path(sid);
            Sprite sprite = (Sprite) smo.getObject();
            
            op.addOperation(new ObjectSet(s, SpriteVisibleField, new BoolValue(false)));
            op.addOperation(new ObjectSet(s, SpriteXField, new IntValue(0)));
            op.addOperation(new ObjectSet(s, SpriteYField, new IntValue(0)));
            op.addOperation(new ObjectSet(s, SpriteNameField, new StringValue("")));
            op.addOperation(new ObjectSet(s, SpriteNameField, NullValue.Null));
            op.addOperation(new ObjectSet(s, SpriteImageField, new StringValue("")));
            op.addOperation(new ObjectSet(s, SpriteImageField, NullValue.Null));
            op.addOperation(new ObjectSet(s, SpriteHudField, NullValue.Null));
            op.addOperation(new ObjectDelete(sid, SpriteType));
        }

        /// <summary>
        /// Stores the encoded current sprite name, then appends one ObjectSet with the new name.
        /// </summary>
        public void visit(SpriteSetName op)
        {
            IMetaObject smo = op.getS();
            Path s = new Path(smo.getKey());
            Sprite sprite = (Sprite) smo.getObject();
            StringValue name = op.getName();

            op.setOldName(Patcher.encode(sprite.name));

            op.addOperation(new ObjectSet(s, SpriteNameField, name));
        }

        /// <summary>
        /// Image follows the same capture-then-set pattern as name and text: the old image is
        /// encoded from the live Sprite first.
        /// </summary>
        public void visit(SpriteSetImage op)
        {
            IMetaObject smo = op.getS();
            Path s = new Path(smo.getKey());
            Sprite sprite = (Sprite) smo.getObject();
            StringValue image = op.getImage();

            op.setOldImage(Patcher.encode(sprite.image));

            op.addOperation(new ObjectSet(s, SpriteImageField, image));
        }

        /// <summary>
        /// Both old coordinates are stored before the two ObjectSet steps, which apply x and then
        /// y.
        /// </summary>
        public void visit(SpriteSetLocation op)
        {
            IMetaObject smo = op.getS();
            Path s = new Path(smo.getKey());
            Sprite sprite = (Sprite) smo.getObject();
            IntValue x = op.getX();

            op.setOldX(Patcher.encode(sprite.x));
            IntValue y= op.getY();
            op.setOldY(Patcher.encode(sprite.y));

            op.addOperation(new ObjectSet(s, SpriteXField, x));
            op.addOperation(new ObjectSet(s, SpriteYField, y));
        }

        /// <summary>
        /// Records the sprite's current visibility and appends a single ObjectSet for the new
        /// value.
        /// </summary>
        public void visit(SpriteSetVisible op)
        {
            IMetaObject smo = op.getS();
            Path s = new Path(smo.getKey());
            Sprite sprite = (Sprite) smo.getObject();
            BoolValue visible = op.getVisible();
            
            op.setOldVisible(Patcher.encode(sprite.visible));

            op.addOperation(new ObjectSet(s, SpriteVisibleField, visible));
        }
    }
}
