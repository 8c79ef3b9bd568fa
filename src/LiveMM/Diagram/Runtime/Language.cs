/*
 * Bundles a pre-migrator, post-migrator, generator, inverter and notifier behind one language
 * object and forwards each runtime call to the matching part. The constructor hands a single
 * Patcher to the pre-migrator, post-migrator and generator, so those three share it. Notifications
 * are routed by event type name: deletions go to the notifier when generated, all other events
 * when committed. getEventTypes lists the operation types this language handles.
 */
using System;
using Delta.Model.DesignSpace;
using Delta.Runtime;

using Delta.LiveMM.Diagram.Operation;

namespace Delta.LiveMM.Diagram.Runtime {

  //Language gathers Generator, Inverter, PreMigrator, PostMigrator and Notifier
  public class Language : ILanguage, IGenerator, IPreMigrator, IPostMigrator, IInverter, INotifier {

    //the language name
    static readonly string LanguageName = "Delta.LiveMM.Diagram";

    //subparts of the language
    readonly PreMigrator preMigrator;
    readonly PostMigrator postMigrator;
    readonly Generator generator;
    readonly Inverter inverter;
    /// <summary>
    /// Also returned by getNotifier, so outside callers get the same instance that notifyGenerated
    /// and notifyCommitted feed.
    /// </summary>
    readonly Notifier notifier;

    //initialize language
    public Language(Patcher patcher) {
      // The same patcher instance reaches all three patcher-based parts, so any state it holds is
      // shared among them rather than copied per part.
      preMigrator = new PreMigrator(patcher);
      postMigrator = new PostMigrator(patcher);
      generator = new Generator(patcher);
      // Inverter and Notifier take no patcher and are built independently of it.
      inverter = new Inverter();
      notifier = new Notifier();
    }

    //return notifier
    // only introduced by a specific language
    public Notifier getNotifier() => notifier;

    //initialize language
    public void init() { }

    // deinitialize language
    public void deinit() { }

    //getter of language name
    public string getName() => LanguageName;

    //delegate events
    public void generate(Event evt) => generator.generate(evt);
    public void preMigrate(Event evt) => preMigrator.preMigrate(evt);
    public void postMigrate(Event evt) => postMigrator.postMigrate(evt);
    /// <summary>
    /// Returns whatever event the inverter produces, which is the caller's result rather than evt
    /// itself.
    /// </summary>
    public Event invert(Event evt) => inverter.invert(evt);

    //Notify Godot to update labels, positions, visibility, referenced names
    public void notifyScheduled(Event evt) {
    }
    public void notifyGenerated(Event evt) {
      // Matches on the full type name, namespace included, so Operation.NodeDelete, EdgeDelete,
      // ElementDelete, NodeBehaviorDelete and the other *Delete types pass, while NodeSetName does
      // not.
      if (evt.GetType().ToString().Contains("Delete")) {
        // The cast throws InvalidCastException if a matching event does not implement IOperation.
        notifier.notify((IOperation)evt);
      }
    }
    public void notifyCommitted(Event evt) {
      // This test is the exact negation of the one in notifyGenerated, so an event going through
      // both hooks is notified only once. NodeDelete is notified at generation and skipped here,
      // while NodeSetName is skipped there and notified here.
      if (!evt.GetType().ToString().Contains("Delete")) {
        notifier.notify((IOperation)evt);
      }
    }
    /// <summary>
    /// Completion and text output are accepted but ignored by this language.
    /// </summary>
    public void notifyCompleted(Event evt) { }
    public void write(string text) { }
    public void writeError(string text) { }

    //handled event types
    public Type[] getEventTypes() {
      //operations and inverse operations
      Type[] ops = new Type[]{
typeof(Operation.ConverterBehaviorCreate),
typeof(Operation.ConverterBehaviorDelete),
typeof(Operation.ConverterBehaviorInitEdges),
typeof(Operation.ConverterBehaviorDeinitEdges),
typeof(Operation.ConverterBehaviorSetName),
typeof(Operation.ConverterBehaviorAddInput),
typeof(Operation.ConverterBehaviorAddOutput),
typeof(Operation.ConverterBehaviorAddTrigger),
typeof(Operation.ConverterBehaviorRemoveInput),
typeof(Operation.ConverterBehaviorRemoveOutput),
typeof(Operation.ConverterBehaviorRemoveTrigger),
typeof(Operation.ConverterBehaviorAddCondition),
typeof(Operation.ConverterBehaviorRemoveCondition),
typeof(Operation.ConverterBehaviorStoreSource),
typeof(Operation.ConverterBehaviorStoreDrain),
typeof(Operation.ConverterBehaviorStoreTrigger),
typeof(Operation.DrainBehaviorCreate),
typeof(Operation.DrainBehaviorDelete),
typeof(Operation.DrainBehaviorSetName),
typeof(Operation.DrainBehaviorAddInput),
typeof(Operation.DrainBehaviorRemoveInput),
typeof(Operation.DrainBehaviorAddOutput),
typeof(Operation.DrainBehaviorRemoveOutput),
typeof(Operation.DrainBehaviorAddTrigger),
typeof(Operation.DrainBehaviorRemoveTrigger),
typeof(Operation.DrainBehaviorAddCondition),
typeof(Operation.DrainBehaviorRemoveCondition),
typeof(Operation.EdgeCreate),
typeof(Operation.EdgeDelete),
typeof(Operation.EdgeSetName),
typeof(Operation.EdgeSetSource),
typeof(Operation.EdgeSetTarget),
typeof(Operation.EdgeSetEdgeType),
typeof(Operation.EdgeSetVisible),
typeof(Operation.EdgeUpdateLocation),
typeof(Operation.EdgeSetLocation),
typeof(Operation.EdgeSetExpression),
typeof(Operation.EdgeTypeSuccess),
typeof(Operation.EdgeSyntaxError),
typeof(Operation.EdgeTypeError),
typeof(Operation.ElementDelete),
typeof(Operation.NodeCreate),
typeof(Operation.NodeDelete),
typeof(Operation.NodeBecomePool),
typeof(Operation.NodeBecomeSource),
typeof(Operation.NodeBecomeDrain),
typeof(Operation.NodeBecomeConverter),
typeof(Operation.NodeActualSetName),
typeof(Operation.NodeSetName),
typeof(Operation.NodeSetNodeType),
typeof(Operation.NodeSetLocation),
typeof(Operation.NodeSetPoolBehavior),
typeof(Operation.NodeSetSourceBehavior),
typeof(Operation.NodeSetDrainBehavior),
typeof(Operation.NodeSetConverterBehavior),
typeof(Operation.NodeSetWhen),
typeof(Operation.NodeSetAct),
typeof(Operation.NodeSetHow),
typeof(Operation.NodeSetVisible),
typeof(Operation.NodeAddTrigger),
typeof(Operation.NodeRemoveTrigger),
typeof(Operation.NodeAddCondition),
typeof(Operation.NodeRemoveCondition),
typeof(Operation.NodeAddOutput),
typeof(Operation.NodeRemoveOutput),
typeof(Operation.NodeAddInput),
typeof(Operation.NodeRemoveInput),
typeof(Operation.NodeActualAddInput),
typeof(Operation.NodeActualRemoveInput),
typeof(Operation.NodeActualAddOutput),
typeof(Operation.NodeActualRemoveOutput),
typeof(Operation.NodeActualAddTrigger),
typeof(Operation.NodeActualRemoveTrigger),
typeof(Operation.NodeActualAddCondition),
typeof(Operation.NodeActualRemoveCondition),
typeof(Operation.NodeBehaviorDelete),
typeof(Operation.NodeBehaviorSetName),
typeof(Operation.NodeBehaviorAddInput),
typeof(Operation.NodeBehaviorRemoveInput),
typeof(Operation.NodeBehaviorAddOutput),
typeof(Operation.NodeBehaviorRemoveOutput),
typeof(Operation.NodeBehaviorAddTrigger),
typeof(Operation.NodeBehaviorRemoveTrigger),
typeof(Operation.NodeBehaviorAddCondition),
typeof(Operation.NodeBehaviorRemoveCondition),
typeof(Operation.PoolBehaviorCreate),
typeof(Operation.PoolBehaviorDelete),
typeof(Operation.PoolBehaviorSetName),
typeof(Operation.PoolBehaviorSetAt),
typeof(Operation.PoolBehaviorSetMax),
typeof(Operation.PoolBehaviorAddInput),
typeof(Operation.PoolBehaviorRemoveInput),
typeof(Operation.PoolBehaviorAddOutput),
typeof(Operation.PoolBehaviorRemoveOutput),
typeof(Operation.PoolBehaviorAddTrigger),
typeof(Operation.PoolBehaviorRemoveTrigger),
typeof(Operation.PoolBehaviorAddCondition),
typeof(Operation.PoolBehaviorRemoveCondition),
typeof(Operation.ProgramCreate),
typeof(Operation.ProgramDelete),
typeof(Operation.ProgramAddElement),
typeof(Operation.ProgramRemoveElement),
typeof(Operation.ProgramInsertElementAt),
typeof(Operation.ProgramRemoveElementAt),
typeof(Operation.ProgramAddEngine),
typeof(Operation.ProgramRemoveEngine),
typeof(Operation.ProgramAddHUD),
typeof(Operation.ProgramRemoveHUD),
typeof(Operation.SourceBehaviorCreate),
typeof(Operation.SourceBehaviorDelete),
typeof(Operation.SourceBehaviorSetName),
typeof(Operation.SourceBehaviorAddInput),
typeof(Operation.SourceBehaviorRemoveInput),
typeof(Operation.SourceBehaviorAddOutput),
typeof(Operation.SourceBehaviorRemoveOutput),
typeof(Operation.SourceBehaviorAddTrigger),
typeof(Operation.SourceBehaviorRemoveTrigger),
typeof(Operation.SourceBehaviorAddCondition),
typeof(Operation.SourceBehaviorRemoveCondition)
};

      // A new array is built on every call, so callers may modify it without affecting later
      // calls.
      return ops;
    }
  }
}
