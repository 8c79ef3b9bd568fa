/*
 * Bundles the expression language's runtime hooks behind Delta.Runtime.ILanguage. One Patcher is
 * shared by the pre-migrator, post-migrator and generator, while the inverter takes none.
 * generate, preMigrate, postMigrate and invert forward each event to their component,
 * getEventTypes lists the operation classes the language owns, and the lifecycle, notification and
 * output methods are empty.
 */
using System;

using Delta.Model.DesignSpace;
using Delta.Runtime;

namespace Delta.LiveMM.Expression.Runtime
{
    public class Language : Delta.Runtime.ILanguage, IGenerator, IPreMigrator, IPostMigrator, IInverter, INotifier
    {
        /// <summary>
        /// Returned by getName; it matches the namespace of this language.
        /// </summary>
        private static readonly String LanguageName = "Delta.LiveMM.Expression";
		

        private readonly PreMigrator preMigrator;
        private readonly PostMigrator postMigrator;
        private readonly Generator generator;
        private readonly Inverter inverter;

        /// <summary>
        /// Private, so no code outside this class can construct one with new.
        /// </summary>
        private Language(Patcher patcher)
		{
            this.preMigrator = new PreMigrator(patcher);
            this.postMigrator = new PostMigrator(patcher);
            this.generator = new Generator(patcher);
            this.inverter = new Inverter();
		}
		
        public void init()
        {	
        }

        public void deinit()
        {
        }

        /// <summary>
        /// Sixteen operation types, the same set that the Inverter and both migrators have visit
        /// overloads for.
        /// </summary>
        public Type[] getEventTypes()
        {
            return new Type[] {
                typeof(Operation.AllExpCreate),
                typeof(Operation.AllExpDelete),
                typeof(Operation.BinExpCreate),
                typeof(Operation.BinExpDelete),
                typeof(Operation.BoolExpCreate),
                typeof(Operation.BoolExpDelete),
                typeof(Operation.ExpDelete),
                typeof(Operation.VarExpCreate),
                typeof(Operation.VarExpDelete),
                typeof(Operation.IntExpCreate),
                typeof(Operation.IntExpDelete),
                typeof(Operation.OverrideExpCreate),
                typeof(Operation.OverrideExpDelete),
                typeof(Operation.UnExpCreate),
                typeof(Operation.UnExpDelete),
                typeof(Operation.ValExpDelete),
            };
        }
		
		public string getName()
		{
			return LanguageName;
		}

        public void generate(Event evt)
        {
            generator.generate(evt);
        }
		
        public void preMigrate(Event evt)
        {
            preMigrator.preMigrate(evt);
        }
		
        public void postMigrate(Event evt)
        {
            postMigrator.postMigrate(evt);
        }

        /// <summary>
        /// Returns null for events that are not expression operations, as the Inverter does.
        /// </summary>
        public Event invert(Event evt)
        {
            return inverter.invert(evt);
        }

        /// <summary>
        /// All four notification hooks ignore the event.
        /// </summary>
        public void notifyScheduled(Event evt)
        {
        }

        public void notifyGenerated(Event evt)
        {
        }

        public void notifyCommitted(Event evt)
        {
        }

        public void notifyCompleted(Event evt)
        {
        }
        
        /// <summary>
        /// Text output is discarded here, and writeError discards its text as well.
        /// </summary>
        public void write(string text)
        {
        }

        public void writeError(string text)
        {
        }
    }
}
