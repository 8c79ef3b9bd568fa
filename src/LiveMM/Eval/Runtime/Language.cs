/*
 * Entry point of the Eval language for the runtime. It gives the language name, lists the seven
 * operation types, and forwards each phase call (generate, pre-migrate, post-migrate, invert) to
 * its own helper. The migrators and the generator share the patcher passed to the constructor; the
 * inverter takes none. Init, deinit, the notification hooks and text output do nothing.
 */
using System;
using Delta.Runtime;
using Delta.Model.DesignSpace;
using Delta.Model.BaseOperation;
using Delta.Model.QualifiedName;
using Delta.LiveMM.Eval.Model;
using Delta.LiveMM.Eval.Operation;
using Delta.LiveMM.Expression.Model;


namespace Delta.LiveMM.Eval.Runtime {
    public class Language : ILanguage, IGenerator, IPreMigrator, IPostMigrator, IInverter, INotifier {
        private readonly PreMigrator preMigrator;
        private readonly PostMigrator postMigrator;
        private readonly Generator generator;
        private readonly Inverter inverter;
        /// <summary>
        /// Returned by getName, and equal to this language's namespace.
        /// </summary>
        private static readonly string LanguageName = "Delta.LiveMM.Eval";

        private Language(Patcher patcher) {
            preMigrator = new PreMigrator(patcher);
            postMigrator = new PostMigrator(patcher);
            generator = new Generator(patcher);
            inverter = new Inverter();
        }

        public void init() {
        }

        public void deinit() {
        }

        public string getName() {
            return LanguageName;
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

        public void notifyScheduled(Event evt) {}
        public void notifyGenerated(Event evt) {}
        public void notifyCommitted(Event evt) {}
        public void notifyCompleted(Event evt) {}
        public void write(string text) {}
        public void writeError(string text) {}

		/// <summary>
		/// Each type listed here has a visit overload in the Generator, the Inverter and both
		/// migrators.
		/// </summary>
		public Type[] getEventTypes() {
			return new Type[] {
				typeof(BoolValCreate),
				typeof(BoolValDelete),
				typeof(IntValCreate),
				typeof(IntValDelete),
				typeof(NullValCreate),
				typeof(NullValDelete),
				typeof(ValDelete)
			};
		}
    }
}
