/*
 * Carries one game deletion as an effect: the constructor stores the deleted game, its HUD and its
 * engine, while oldHud and oldEngine stay null until setOldHud and setOldEngine run. accept passes
 * this object to the visitor's visit for this type.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;

namespace Delta.Game.Play.Operation
{
    /// <summary>
    /// Records the deletion of a game. oldHud and oldEngine are set only through their setters.
    /// </summary>
    public class VieGameDelete : Effect, IOperation
    {
        /// <summary>
        /// Marked Past, like the constructor parameter; getSubject and getG both return it.
        /// </summary>
        [Past]
        private IMetaObject g;
        private IMetaObject hud;
        private IMetaObject engine;
        /// <summary>
        /// Null after construction; only setOldHud assigns it, as only setOldEngine assigns
        /// oldEngine.
        /// </summary>
        private IMetaObject oldHud;
        private IMetaObject oldEngine;

        public VieGameDelete([Past] IMetaObject g, IMetaObject hud, IMetaObject engine)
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

        public void setOldHud(IMetaObject oldHud)
        {
            this.oldHud = oldHud;
        }

        public void setOldEngine(IMetaObject oldEngine)
        {
            this.oldEngine = oldEngine;
        }

        public void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
