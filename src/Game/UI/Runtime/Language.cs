/*
 * Bundles the UI operation language behind one object, with each runtime hook delegating to a
 * dedicated component. The pre-migrator, post-migrator and generator share the Patcher given to
 * the constructor, while the inverter and notifier are created without it. Listener notification
 * is split across the lifecycle by runtime type name: types whose name contains "Delete" are
 * reported when generated, and all others when committed.
 */
using Delta.Game.UI.Operation;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.Runtime;
using System;

namespace Delta.Game.UI.Runtime
{
    public class Language : ILanguage, IGenerator, IPreMigrator, IPostMigrator, IInverter, INotifier
    {
        /// <summary>
        /// Fixed identifier returned by getName.
        /// </summary>
        private static readonly string LanguageName = "Delta.Game.UI";

        private readonly PreMigrator preMigrator;
        private readonly PostMigrator postMigrator;
        private readonly Generator generator;
        private readonly Inverter inverter;
        private readonly Notifier notifier;

        /// <summary>
        /// The patcher is handed to the three migration and generation components and is not kept
        /// by this class.
        /// </summary>
        public Language(Patcher patcher) : base()
        {
            this.preMigrator = new PreMigrator(patcher);
            this.postMigrator = new PostMigrator(patcher);
            this.generator = new Generator(patcher);
            this.inverter = new Inverter();
            this.notifier = new Notifier();
        }

        public void init()
        {
        }

        public void deinit()
        {
        }

        public string getName()
        {
            return LanguageName;
        }

        /// <summary>
        /// Exposes the notifier so that callers can register listeners for the notifications raised
        /// in notifyGenerated and notifyCommitted.
        /// </summary>
        public Notifier getNotifier()
        {
            return notifier;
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

        public Event invert(Event evt)
        {
            return inverter.invert(evt);
        }

        public void notifyScheduled(Event evt)
        {
        }

        public void notifyGenerated(Event evt)
        {
            // GetType().ToString() yields the full type name, so this is a substring test.
            // HUDUpdateDelete and HUDElementDelete also count as deletes and notify here, while
            // ButtonSetName does not. The cast requires the event to implement IOperation, else
            // InvalidCastException is thrown.
            if (evt.GetType().ToString().Contains("Delete"))
                notifier.notify((IOperation)evt);
        }

        public void notifyCommitted(Event evt)
        {
            // Exact complement of the test in notifyGenerated, so an event that passes through
            // both hooks notifies listeners once.
            if (!evt.GetType().ToString().Contains("Delete"))
                notifier.notify((IOperation)evt);
        }

        public void notifyCompleted(Event evt)
        {
        }

        public void write(String text)
        {
        }

        public void writeError(String text)
        {
        }

        public Type[] getEventTypes()
        {
            // Lists the operation types this language handles. Each one has a matching visit
            // overload in both Inverter and Notifier.
            return new[]
            {
                typeof(ButtonCreate), typeof(ButtonDelete), typeof(ButtonSetName),
                typeof(ButtonSetLocation), typeof(ButtonSetText), typeof(ButtonSetVisible),
                typeof(HUDCreate), typeof(HUDDelete),
                typeof(HUDUpdateDelete), typeof(HUDUpdateName), typeof(HUDUpdateLocation),
                typeof(HUDUpdateType), typeof(HUDUpdateWhen),
                typeof(HUDAddElement), typeof(HUDRemoveElement), typeof(HUDAddGame), typeof(HUDRemoveGame),
                typeof(HUDElementDelete),
                typeof(LabelCreate), typeof(LabelDelete),
                typeof(LabelSetName), typeof(LabelSetLocation),
                typeof(LabelSetText), typeof(LabelSetVisible),
                typeof(SpriteCreate), typeof(SpriteDelete),
                typeof(SpriteSetName), typeof(SpriteSetImage),
                typeof(SpriteSetLocation), typeof(SpriteSetVisible),
            };
        }
    }
}
