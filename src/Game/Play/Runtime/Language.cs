/*
 * Bundles this language's runtime roles behind one object. The constructor builds a pre-migrator,
 * a post-migrator and a generator that share the given Patcher, plus an inverter and a notifier,
 * and the interface methods forward to them. Notification is split between the generated and
 * committed hooks by type name.
 */
using System;
using Delta.Game.Play.Operation;
using Delta.Model.DesignSpace;
using Delta.Runtime;

namespace Delta.Game.Play.Runtime {
    public class Language : ILanguage, IGenerator, IPreMigrator, IPostMigrator, IInverter, INotifier { 

        /// <summary>
        /// The same patcher instance goes to both migrators and to the generator, so all three use
        /// one Patcher.
        /// </summary>
        public Language(Patcher patcher) {
            this.preMigrator = new PreMigrator(patcher);
            this.postMigrator = new PostMigrator(patcher);
            this.generator = new Generator(patcher);
            this.inverter = new Inverter();
            this.notifier = new Notifier();
        }
        
        public void init() { }
        public void deinit() { }

        public String getName() {
            return LanguageName;
        }

        public Notifier getNotifier() {
            return notifier;
        }
        
        public void generate(Event evt) {
            generator.generate(evt);
        }
        
        public void preMigrate(Event evt) {
            preMigrator.preMigrate(evt);
        }
        
        public void postMigrate(Event evt) {
            postMigrator.postMigrate(evt);
        }

        public Event invert(Event evt) {
            return inverter.invert(evt);
        }

        public void notifyScheduled(Event evt) { }
        
        public void notifyGenerated(Event evt) {
            // Matches on the runtime type name. For example, VieGameDelete and GameElementDelete
            // are notified here when generated, while VieGameRemoveGameElement waits for the
            // commit hook below.
            if (evt.GetType().ToString().Contains("Delete")) {
                notifier.notify((IOperation) evt);
            }
        }

        public void notifyCommitted(Event evt) {
            // This is the complement of the test above, so an event that passes through both hooks
            // is notified exactly once.
            if (!evt.GetType().ToString().Contains("Delete")) {
                notifier.notify((IOperation) evt);
            }
        }
        
        public void notifyCompleted(Event evt) { }
        
        public void write(string text) { }
        public void writeError(string text) { }

        /// <summary>
        /// Lists 19 operation types, the same set the Generator and the Inverter visit.
        /// </summary>
        public Type[] getEventTypes() {
            return new Type[] {
                typeof(ButtonInstanceCreate),
                typeof(ButtonInstanceDelete),
                typeof(ButtonInstancePress),
                typeof(GameElementDelete),
                typeof(LabelInstanceCreate),
                typeof(LabelInstanceDelete),
                typeof(LabelInstanceSetAmount),
                typeof(LabelInstanceUpdate),
                typeof(SpriteInstanceCreate),
                typeof(SpriteInstanceDelete),
                typeof(SpriteInstanceSetAmount),
                typeof(SpriteInstanceUpdate),
                typeof(VieGameCreate),
                typeof(VieGameDelete),
                typeof(VieGameAddElement),
                typeof(VieGameRemoveElement),
                typeof(VieGameAddGameElement),
                typeof(VieGameRemoveGameElement),
                typeof(VieGameUpdateAmount)
            };
        }
        
        private static readonly string LanguageName = "Delta.Game.Play";
        
        private readonly PreMigrator preMigrator;
        private readonly PostMigrator postMigrator;
        private readonly Generator generator;
        private readonly Inverter inverter;
        private readonly Notifier notifier;
    }
}
