/*
 * Carries one game creation as an effect: the new game, the HUD it plays and the engine state it
 * runs on, each held as a meta-object and read back through its getter. accept passes this object
 * to the visitor's visit for this type.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.Play.Operation
{
    /// <summary>
    /// Records the creation of a game that plays the HUD on the engine state.
    /// </summary>
    public class VieGameCreate : Effect, IOperation
    {
        /// <summary>
        /// Marked Future, like the constructor parameter; getSubject and getG both return it.
        /// </summary>
        [Future]
        private IMetaObject g;
        private IMetaObject hud;
        private IMetaObject engine;

        public VieGameCreate([Future] IMetaObject g, IMetaObject hud, IMetaObject engine)
        {
            languageType = typeof(Runtime.Language);
            this.g = g;
            this.hud = hud;
            this.engine = engine;
        }

        public override IMetaObject getSubject()
        {
            return g;
        }

        public IMetaObject getG()
        {
            return g;
        }

        public IMetaObject getHud()
        {
            return hud;
        }

        public IMetaObject getEngine()
        {
            return engine;
        }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
