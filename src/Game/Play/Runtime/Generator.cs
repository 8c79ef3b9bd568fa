/*
 * Expands each game play operation into the primitive object, field and map operations that carry
 * it out, and attaches them to that same operation through addOperation. generate dispatches
 * through the operation's accept method to the visit overload for its concrete type. Create visits
 * emit an ObjectCreate and then ObjectSets that link the new object. Delete visits first store the
 * current links on the operation with its setOld methods, then null the fields before the
 * ObjectDelete. Field names and type strings come from the static constants at the end of the
 * class.
 */
using System;
using Delta.Game.Play.Model;
using Delta.Game.Play.Operation;
using Delta.Game.UI.Model;
using Delta.LiveMM.RTState.Model;
using Delta.Model.BaseOperation;
using Delta.Model.BaseType;
using Delta.Model.QualifiedName;
using Delta.Model.DesignSpace;
using Delta.Runtime;

namespace Delta.Game.Play.Runtime {
    /// <summary>
    /// Serves as the generator the runtime calls and as the visitor of this language's operations.
    /// Each visit overload handles one operation type, and an overload with an empty body adds no
    /// primitive operations.
    /// </summary>
    public class Generator : IGenerator, Delta.Game.Play.Operation.IVisitor {

        /// <summary>
        /// The patcher is kept for VieGameCreate, which needs it to allocate the meta-object of the
        /// game's element map before any primitive refers to that map's key.
        /// </summary>
        public Generator(Patcher patcher) {
            this.patcher = patcher;
        }

        /// <summary>
        /// Events that are not IOperation are ignored. For an operation, accept calls back into the
        /// matching visit overload, which appends primitives to that same operation.
        /// </summary>
        public void generate(Event evt) {
            if (evt is IOperation) {
                ((IOperation) evt).accept(this);
            }
        }
        
        /// <summary>
        /// Reads the key of the new instance and the keys of its game and button. The primitives
        /// refer to these objects by a Path built from each key, not by the objects themselves.
        /// </summary>
        public void visit(ButtonInstanceCreate op) {
            ID biId = op.getBi().getKey();
            Path biPath = new Path(biId);
            
            IMetaObject game = op.getGame();
            Path gamePath = new Path(game.getKey());
            VieGame gameObject = (VieGame) game.getObject();
            
            IMetaObject button = op.getButton();
            Path buttonPath = new Path(button.getKey());
            Button buttonObject = (Button) button.getObject();
            
            // The object must exist before its fields can be set, so ObjectCreate comes first. The
            // two sets then point the instance at its game and its button.
            op.addOperation(new ObjectCreate(biId, ButtonInstanceType));
            op.addOperation(new ObjectSet(biPath, ButtonInstanceGameField, gamePath));
            op.addOperation(new ObjectSet(biPath, ButtonInstanceButtonField, buttonPath));
        }

        /// <summary>
        /// Mirrors the create: it captures the current game and button links, clears them, and then
        /// deletes the object.
        /// </summary>
        public void visit(ButtonInstanceDelete op) {
            IMetaObject metaBi = op.getBi();
            
            ID biId = metaBi.getKey();
            Path biPath = new Path(biId);
            
            // The old references are read from the live instance and stored on the operation
            // before the unlinking primitives are added. A missing link is recorded as null rather
            // than skipped.
            ButtonInstance bi = (ButtonInstance) metaBi.getObject();
            if (bi.game != null) {
                op.setOldGame(bi.game.getMetaObject());
            }
            else {
                op.setOldGame(null);
            }
            
            if (bi.button != null) {
                op.setOldButton(bi.button.getMetaObject());
            }
            else {
                op.setOldButton(null);
            }
            
            // The fields are set to NullValue.Null before the ObjectDelete, which is the reverse
            // of the create sequence. The deleted object is then left with no outgoing links.
            op.addOperation(new ObjectSet(biPath, ButtonInstanceGameField, NullValue.Null));
            op.addOperation(new ObjectSet(biPath, ButtonInstanceButtonField, NullValue.Null));
            op.addOperation(new ObjectDelete(biId, ButtonInstanceType));
        }
        
        /// <summary>
        /// A press carries only the instance, and no primitive change to the model is generated for
        /// it.
        /// </summary>
        public void visit(ButtonInstancePress op) { }
        
        public void visit(GameElementDelete op) { }
        
        /// <summary>
        /// Follows the same pattern as ButtonInstanceCreate but with a label link, plus an amount
        /// field that always starts at 0.
        /// </summary>
        public void visit(LabelInstanceCreate op) {
            ID liId = op.getLi().getKey();
            Path liPath = new Path(liId);
            
            IMetaObject game = op.getGame();
            Path gamePath = new Path(game.getKey());
            VieGame gameObject = (VieGame) game.getObject();
            
            IMetaObject label = op.getLabel();
            Path labelPath = new Path(label.getKey());
            Label labelObject = (Label) label.getObject();
            
            op.addOperation(new ObjectCreate(liId, LabelInstanceType));
            op.addOperation(new ObjectSet(liPath, LabelInstanceGameField, gamePath));
            op.addOperation(new ObjectSet(liPath, LabelInstanceLabelField, labelPath));
            op.addOperation(new ObjectSet(liPath, LabelInstanceAmountField, new IntValue(0)));
        }

        /// <summary>
        /// The amount is reset to 0 rather than to its current value. The patcher records the amount
        /// it replaces, so undo through the primitive operations restores it.
        /// </summary>
        public void visit(LabelInstanceDelete op) {
            IMetaObject metaLi = op.getLi();
            
            ID liId = metaLi.getKey();
            Path liPath = new Path(liId);
            
            // Captures the game and label links as the button delete does. The amount itself is
            // not stored on the operation.
            LabelInstance li = (LabelInstance) metaLi.getObject();
            if (li.game != null) {
                op.setOldGame(li.game.getMetaObject());
            }
            else {
                op.setOldGame(null);
            }
            
            if (li.label != null) {
                op.setOldLabel(li.label.getMetaObject());
            }
            else {
                op.setOldLabel(null);
            }
            
            op.addOperation(new ObjectSet(liPath, LabelInstanceGameField, NullValue.Null));
            op.addOperation(new ObjectSet(liPath, LabelInstanceLabelField, NullValue.Null));
            op.addOperation(new ObjectSet(liPath, LabelInstanceAmountField, new IntValue(0)));
            op.addOperation(new ObjectDelete(liId, LabelInstanceType));
        }

        /// <summary>
        /// Only the amount changes. The current value is read from the live instance, encoded and
        /// kept as the old amount, and then one ObjectSet writes the requested IntValue.
        /// </summary>
        public void visit(LabelInstanceSetAmount op) {
            IMetaObject metaLi = op.getLi();
            
            ID liId = metaLi.getKey();
            Path liPath = new Path(liId);
            
            LabelInstance li = (LabelInstance) metaLi.getObject();
            IntValue intValue = op.getAmount();
            
            // For example, with li.amount at 3 and a requested amount of 7, the old amount holds
            // Patcher's encoding of 3 and the single primitive sets amount to 7. This read happens
            // while the instance still holds 3.
            op.setOldAmount(Patcher.encode(li.amount));
            op.addOperation(new ObjectSet(liPath, LabelInstanceAmountField, intValue));
        }
        
        public void visit(LabelInstanceUpdate op) { }
        
        /// <summary>
        /// Follows the same pattern as LabelInstanceCreate, with a sprite link and an amount that
        /// starts at 0.
        /// </summary>
        public void visit(SpriteInstanceCreate op) {
            ID siId = op.getSi().getKey();
            Path siPath = new Path(siId);
            
            IMetaObject game = op.getGame();
            Path gamePath = new Path(game.getKey());
            VieGame gameObject = (VieGame) game.getObject();
            
            IMetaObject sprite = op.getSprite();
            Path spritePath = new Path(sprite.getKey());
            Sprite spriteObject = (Sprite) sprite.getObject();
            
            op.addOperation(new ObjectCreate(siId, SpriteInstanceType));
            op.addOperation(new ObjectSet(siPath, SpriteInstanceGameField, gamePath));
            op.addOperation(new ObjectSet(siPath, SpriteInstanceSpriteField, spritePath));
            op.addOperation(new ObjectSet(siPath, SpriteInstanceAmountField, new IntValue(0)));
        }

        /// <summary>
        /// Unlike the label delete, this resets the amount first and only then clears the game and
        /// sprite links. The object is still deleted last.
        /// </summary>
        public void visit(SpriteInstanceDelete op) {
            IMetaObject metaSi = op.getSi();
            
            ID siId = metaSi.getKey();
            Path siPath = new Path(siId);
            
            SpriteInstance si = (SpriteInstance) metaSi.getObject();
            if (si.game != null) {
                op.setOldGame(si.game.getMetaObject());
            }
            else {
                op.setOldGame(null);
            }
            if (si.sprite != null) {
                op.setOldSprite(si.sprite.getMetaObject());
            }
            else {
                op.setOldSprite(null);
            }
            
            op.addOperation(new ObjectSet(siPath, SpriteInstanceAmountField, new IntValue(0)));
            op.addOperation(new ObjectSet(siPath, SpriteInstanceGameField, NullValue.Null));
            op.addOperation(new ObjectSet(siPath, SpriteInstanceSpriteField, NullValue.Null));
            op.addOperation(new ObjectDelete(siId, SpriteInstanceType));
        }

        /// <summary>
        /// Works the same way as LabelInstanceSetAmount, but on a sprite instance's amount field.
        /// </summary>
        public void visit(SpriteInstanceSetAmount op) {
            IMetaObject metaSi = op.getSi();
            
            ID siId = metaSi.getKey();
            Path siPath = new Path(siId);
            
            SpriteInstance si = (SpriteInstance) metaSi.getObject();
            IntValue intValue = op.getAmount();
            
            op.setOldAmount(Patcher.encode(si.amount));
            op.addOperation(new ObjectSet(siPath, SpriteInstanceAmountField, intValue));
        }
        
        public void visit(SpriteInstanceUpdate op) { }
        
        /// <summary>
        /// Creating a game also creates its element map. The map's meta-object is allocated through
        /// the patcher so that its key is known when the primitives are built.
        /// </summary>
        public void visit(VieGameCreate op) {
            ID gameId = op.getG().getKey();
            Path gamePath = new Path(gameId);
            
            ID elementsId = patcher.createMetaObject<Map<HUDElement, GameElement>>().getKey();
            Path elementsPath = new Path(elementsId);
            
            IMetaObject metaHUD = op.getHud();
            Path hudPath = new Path(metaHUD.getKey());
            HUD hud = (HUD) metaHUD.getObject();
            
            IMetaObject metaEngine = op.getEngine();
            Path enginePath = new Path(metaEngine.getKey());
            MMEngine engine = (MMEngine) metaEngine.getObject();

            // Both objects are created before the game's elements field is set to the map's path.
            // The HUD and the engine are existing objects that are only linked.
            op.addOperation(new ObjectCreate(gameId, VieGameType));
            op.addOperation(new ObjectCreate(elementsId, VieGameElementsType));
            op.addOperation(new ObjectSet(gamePath, VieGameElementsField, elementsPath));
            op.addOperation(new ObjectSet(gamePath, VieGameHudField, hudPath));
            op.addOperation(new ObjectSet(gamePath, VieGameEngineField, enginePath));
        }

        /// <summary>
        /// Unlinks the engine, the HUD and the elements map, deletes the map, then the game itself.
        /// The map is deleted while the game still exists, and the game goes last.
        /// </summary>
        public void visit(VieGameDelete op) {
            IMetaObject metaGame = op.getG();
            
            ID gameId = metaGame.getKey();
            Path gamePath = new Path(gameId);
            
            VieGame game = (VieGame) metaGame.getObject();
            
            // The map is found through the live game's elements, so the game must still hold its
            // map when this runs. That map key is the one the ObjectDelete below uses.
            ID elementsId = game.getElements().getMetaObject().getKey();
            Path elementsPath = new Path(elementsId);
            
            // Only the HUD and the engine are stored as old values; the element map is not
            // recorded on the operation.
            if (game.hud != null) {
                op.setOldHud(game.hud.getMetaObject());
            }
            else {
                op.setOldHud(null);
            }
            
            if (game.engine != null) {
                op.setOldEngine(game.engine.getMetaObject());
            }
            else {
                op.setOldEngine(null);
            }
            
            op.addOperation(new ObjectSet(gamePath, VieGameEngineField, NullValue.Null));
            op.addOperation(new ObjectSet(gamePath, VieGameHudField, NullValue.Null));
            op.addOperation(new ObjectSet(gamePath, VieGameElementsField, NullValue.Null));
            op.addOperation(new ObjectDelete(elementsId, VieGameElementsType));
            op.addOperation(new ObjectDelete(gameId, VieGameType));
        }

        public void visit(VieGameAddElement op) { }
        
        public void visit(VieGameRemoveElement op) { }
        
        /// <summary>
        /// Adds an entry to the game's element map, keyed by the HUD element's path. MapAdd creates
        /// the key, and MapSet then gives it the game element's path as its value.
        /// </summary>
        public void visit(VieGameAddGameElement op) {
            IMetaObject metaGame = op.getG();
            
            ID gameId = metaGame.getKey();
            Path gamePath = new Path(gameId);
            
            VieGame game = (VieGame) metaGame.getObject();
            
            ID elementsId = game.getElements().getMetaObject().getKey();
            Path elementsPath = new Path(elementsId);
            
            IMetaObject hudElement = op.getHudElement();
            Path hudElementPath = new Path(hudElement.getKey());
            HUDElement hudElementObject = (HUDElement) hudElement.getObject();
            
            IMetaObject element = op.getElement();
            Path elementPath = new Path(element.getKey());
            GameElement elementObject = (GameElement) element.getObject();
            
            op.addOperation(new MapAdd(elementsPath, hudElementPath));
            op.addOperation(new MapSet(elementsPath, hudElementPath, elementPath));
        }

        /// <summary>
        /// Reverses the add: MapSet nulls the entry's value, and then MapRemove drops the key,
        /// mirroring MapAdd followed by MapSet.
        /// </summary>
        public void visit(VieGameRemoveGameElement op) {
            IMetaObject metaGame = op.getG();
            
            ID gameId = metaGame.getKey();
            Path gamePath = new Path(gameId);
            
            VieGame game = (VieGame) metaGame.getObject();
            
            ID elementsId = game.getElements().getMetaObject().getKey();
            Path elementsPath = new Path(elementsId);
            
            IMetaObject hudElement = op.getHudElement();
            Path hudElementPath = new Path(hudElement.getKey());
            HUDElement hudElementObject = (HUDElement) hudElement.getObject();
            
            op.addOperation(new MapSet(elementsPath, hudElementPath, NullValue.Null));
            op.addOperation(new MapRemove(elementsPath, hudElementPath));
        }
        
        public void visit(VieGameUpdateAmount op) { }
        
        private readonly Patcher patcher;
        
        /// <summary>
        /// Each modelled type is described by a Type and by a StringValue holding Type.ToString(),
        /// which is the full type name used by ObjectCreate and ObjectDelete. Where the type is a
        /// field, it also has a Field holding the member name.
        /// </summary>
        private static readonly Type ButtonInstanceObjectType = typeof(ButtonInstance);
        private static readonly StringValue ButtonInstanceType = new StringValue(ButtonInstanceObjectType.ToString());
        
        private static readonly Type ButtonInstanceGameObjectType = typeof(VieGame);
        private static readonly StringValue ButtonInstanceGameType = new StringValue(ButtonInstanceGameObjectType.ToString());
        /// <summary>
        /// The field names match the members the visits read, such as bi.game, li.label and
        /// li.amount. Each instance type has its own Field object for "game".
        /// </summary>
        private static readonly Field ButtonInstanceGameField = new Field("game");
        
        private static readonly Type ButtonInstanceButtonObjectType = typeof(Button);
        private static readonly StringValue ButtonInstanceButtonType = new StringValue(ButtonInstanceButtonObjectType.ToString());
        private static readonly Field ButtonInstanceButtonField = new Field("button");
        
        private static readonly Type GameElementObjectType = typeof(GameElement);
        private static readonly StringValue GameElementType = new StringValue(GameElementObjectType.ToString());
        
        private static readonly Type GameElementMetaObjectObjectType = typeof(IMetaObject);
        private static readonly StringValue GameElementMetaObjectType = new StringValue(GameElementMetaObjectObjectType.ToString());
        private static readonly Field GameElementMetaObjectField = new Field("metaObject");
        
        private static readonly Type LabelInstanceObjectType = typeof(LabelInstance);
        private static readonly StringValue LabelInstanceType = new StringValue(LabelInstanceObjectType.ToString());
        
        private static readonly Type LabelInstanceGameObjectType = typeof(VieGame);
        private static readonly StringValue LabelInstanceGameType = new StringValue(LabelInstanceGameObjectType.ToString());
        private static readonly Field LabelInstanceGameField = new Field("game");
        
        private static readonly Type LabelInstanceLabelObjectType = typeof(Label);
        private static readonly StringValue LabelInstanceLabelType = new StringValue(LabelInstanceLabelObjectType.ToString());
        private static readonly Field LabelInstanceLabelField = new Field("label");
        
        private static readonly Type LabelInstanceAmountObjectType = typeof(Int32);
        private static readonly StringValue LabelInstanceAmountType = new StringValue(LabelInstanceAmountObjectType.ToString());
        private static readonly Field LabelInstanceAmountField = new Field("amount");
        
        private static readonly Type SpriteInstanceObjectType = typeof(SpriteInstance);
        private static readonly StringValue SpriteInstanceType = new StringValue(SpriteInstanceObjectType.ToString());
        
        private static readonly Type SpriteInstanceGameObjectType = typeof(VieGame);
        private static readonly StringValue SpriteInstanceGameType = new StringValue(SpriteInstanceGameObjectType.ToString());
        private static readonly Field SpriteInstanceGameField = new Field("game");
        
        private static readonly Type SpriteInstanceSpriteObjectType = typeof(Sprite);
        private static readonly StringValue SpriteInstanceSpriteType = new StringValue(SpriteInstanceSpriteObjectType.ToString());
        private static readonly Field SpriteInstanceSpriteField = new Field("sprite");
        
        private static readonly Type SpriteInstanceAmountObjectType = typeof(Int32);
        private static readonly StringValue SpriteInstanceAmountType = new StringValue(SpriteInstanceAmountObjectType.ToString());
        private static readonly Field SpriteInstanceAmountField = new Field("amount");
        
        private static readonly Type VieGameObjectType = typeof(VieGame);
        private static readonly StringValue VieGameType = new StringValue(VieGameObjectType.ToString());
        
        private static readonly Type VieGameMetaObjectObjectType = typeof(IMetaObject);
        private static readonly StringValue VieGameMetaObjectType = new StringValue(VieGameMetaObjectObjectType.ToString());
        private static readonly Field VieGameMetaObjectField = new Field("metaObject");
        
        /// <summary>
        /// For the generic map, Type.ToString() of the constructed type includes its type
        /// arguments, so the string names this exact map shape.
        /// </summary>
        private static readonly Type VieGameElementsObjectType = typeof(Map<HUDElement, GameElement>);
        private static readonly StringValue VieGameElementsType = new StringValue(VieGameElementsObjectType.ToString());
        private static readonly Field VieGameElementsField = new Field("elements");
        
        private static readonly Type VieGameHudObjectType = typeof(HUD);
        private static readonly StringValue VieGameHudType = new StringValue(VieGameHudObjectType.ToString());
        private static readonly Field VieGameHudField = new Field("hud");
         
        private static readonly Type VieGameEngineObjectType = typeof(MMEngine);
        private static readonly StringValue VieGameEngineType = new StringValue(VieGameEngineObjectType.ToString());
        private static readonly Field VieGameEngineField = new Field("engine");

    }
}
