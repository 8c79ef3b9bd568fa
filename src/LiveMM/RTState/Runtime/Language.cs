/*
 * Gathers the runtime-state language's helpers behind the runtime's language interfaces,
 * forwarding generate, preMigrate, postMigrate and invert to the matching helper built in the
 * constructor. Notification is split on the event's runtime type name. A name containing "Delete"
 * reaches the Notifier when scheduled and any other name when committed, so an event is passed on
 * in only one of the two callbacks. getEventTypes names the operation types the language handles.
 */
namespace Delta.LiveMM.RTState.Runtime {

    using Rt  = Delta.Runtime;
    using Db  = Delta.Model.DesignSpace;
    using Rto = Delta.LiveMM.RTState.Operation;

    /// <summary>
    /// The remaining interface callbacks, init, deinit, notifyGenerated, notifyCompleted, write and
    /// writeError, have empty bodies here.
    /// </summary>
    public class Language : Rt.ILanguage, Rt.IGenerator, Rt.IPreMigrator, Rt.IPostMigrator, Rt.IInverter, Rt.INotifier {

        #region Attributes

        /// <summary>
        /// Returned by getName as the language's name.
        /// </summary>
        private static readonly string LanguageName = "Delta.LiveMM.RTState";

        //Linked Delta classes
        private readonly PreMigrator preMigrator; // #DELTA#
        private readonly PostMigrator postMigrator; // #DELTA#
        private readonly Generator generator; // #DELTA#
        private readonly Inverter inverter; // #DELTA#
        /// <summary>
        /// Exposed through getNotifier so callers can register listeners on it.
        /// </summary>
        private readonly Notifier notifier;

        #endregion Attributes

        /// <summary>
        /// One patcher is shared by the pre-migrator, post-migrator and generator; the inverter and
        /// notifier are built without it.
        /// </summary>
        public Language(Rt.Patcher patcher) {
            this.preMigrator = new PreMigrator(patcher); // #DELTA#
            this.postMigrator = new PostMigrator(patcher); // #DELTA#
            this.generator = new Generator(patcher); // #DELTA#
            this.inverter = new Inverter(); // #DELTA#
            this.notifier = new Notifier();
            
        }

        public Notifier getNotifier() { // #DELTA#
            return notifier;
        }

        public void init() {
        }

        public void deinit() {
        }

        public string getName() {
            return LanguageName;
        }

        public void generate(Db.Event evt) {
            generator.generate(evt);
        }

        public void preMigrate(Db.Event evt) {
            preMigrator.preMigrate(evt);
        }

        public void postMigrate(Db.Event evt) {
            postMigrator.postMigrate(evt);
        }

        /// <summary>
        /// Returns null for events the Inverter has no reverse for, or for events that are not
        /// runtime-state operations.
        /// </summary>
        public Db.Event invert(Db.Event evt) {
            return inverter.invert(evt);
        }

        public void notifyScheduled(Db.Event evt) {
            // The test is a substring match on the full type name, namespace included; the cast
            // throws if an event with "Delete" in its name is not an IOperation.
            if (evt.GetType().ToString().Contains("Delete"))
                notifier.notify((Rto.IOperation) evt);
        }

        public void notifyGenerated(Db.Event evt) {
        }

        public void notifyCommitted(Db.Event evt) {
            // Complement of the test in notifyScheduled: an event that reaches both callbacks is
            // notified here only if it was not already notified at scheduling.
            if (!evt.GetType().ToString().Contains("Delete"))
                notifier.notify((Rto.IOperation) evt);
        }

        public void notifyCompleted(Db.Event evt) {
        }

        public void write(string text) {
        }

        public void writeError(string text) {
        }

        public System.Type[] getEventTypes() { 
            // Every type listed has a visit overload in both Inverter and Notifier, so a new
            // operation type needs one in each as well as an entry here.
            return new System.Type[] {
                typeof(Rto.DrainNodeInstanceCreate),
                typeof(Rto.DrainNodeInstanceDelete),
                typeof(Rto.DrainNodeInstanceSetTriggered),
                typeof(Rto.MMEngineCreate),
                typeof(Rto.MMEngineDelete),
                typeof(Rto.MMEngineTrigger),
                typeof(Rto.MMEngineAddElement),
                typeof(Rto.MMEngineSetAt),
                typeof(Rto.MMEngineSetMax),
                typeof(Rto.MMEngineRemoveElement),
                typeof(Rto.MMEngineAddGame),
                typeof(Rto.MMEngineRemoveGame),
                typeof(Rto.MMEngineAddNodeInstance),
                typeof(Rto.MMEngineRemoveNodeInstance),
                typeof(Rto.MMEngineStep),
                typeof(Rto.MMEngineCheckNext),
                typeof(Rto.MMEngineSetChange),
                typeof(Rto.MMEnginePrepareWork),
                typeof(Rto.MMEngineStepPushAll),
                typeof(Rto.MMEngineStepPushAny),
                typeof(Rto.MMEngineStepPullAll),
                typeof(Rto.MMEngineStepPullAny),
                typeof(Rto.MMEngineRemovePullAllWork),
                typeof(Rto.MMEngineRemovePullAnyWork),
                typeof(Rto.MMEngineRemovePushAllWork),
                typeof(Rto.MMEngineRemovePushAnyWork),
                typeof(Rto.MMEngineAddPullAllWork),
                typeof(Rto.MMEngineAddPullAnyWork),
                typeof(Rto.MMEngineAddPushAllWork),
                typeof(Rto.MMEngineAddPushAnyWork),
                typeof(Rto.MMEngineActivate),
                typeof(Rto.MMEnginePrevention),
                typeof(Rto.MMEngineFlow),
                typeof(Rto.MMEngineSuccess),
                typeof(Rto.MMEngineTriggerEdge),
                typeof(Rto.MMEngineFailure),
                typeof(Rto.NodeInstanceDelete),
                typeof(Rto.NodeInstanceSetTriggered),
                typeof(Rto.NodeInstanceAddAmount),
                typeof(Rto.NodeInstanceRemoveAmount),
                typeof(Rto.PoolNodeInstanceCreate),
                typeof(Rto.PoolNodeInstanceDelete),
                typeof(Rto.PoolNodeInstanceSetTriggered),
                typeof(Rto.PoolNodeInstanceSetAmount),
                typeof(Rto.SourceNodeInstanceCreate),
                typeof(Rto.SourceNodeInstanceDelete),
                typeof(Rto.SourceNodeInstanceSetTriggered)};
        }
    }
}
