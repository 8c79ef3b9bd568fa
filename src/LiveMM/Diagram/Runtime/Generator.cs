/*
 * Turns diagram editing operations into lists of primitive model operations. Generator acts both
 * as the runtime's generator and as the visitor for diagram operations. generate hands an event
 * that is an IOperation back to the operation's accept, which calls the visit overload for that
 * operation's class. Each visit reads meta-objects from op and turns their keys into BaseType.Path
 * values. Where it overwrites a field it first saves the current value through op's setOld
 * methods, then adds ObjectCreate, ObjectSet, ObjectDelete, SetAdd, SetRemove, ListInsert or
 * ListRemove primitives to that same op.
 */
namespace Delta.LiveMM.Diagram.Runtime {

  using System;
  using Delta.LiveMM.Diagram.Operation;

  using BaseOperation = Delta.Model.BaseOperation;
  using BaseType = Delta.Model.BaseType;
  using MetaObject = Delta.Model.BaseType.IMetaObject;
  using QualifiedName = Delta.Model.QualifiedName;
  using Runtime = Delta.Runtime;
  using Event = Delta.Model.DesignSpace.Event;

  using Model = Delta.LiveMM.Diagram.Model;
  using Expression = Delta.LiveMM.Expression.Model;
  using State = Delta.LiveMM.RTState.Model;
  using GameModel = Delta.Game.UI.Model;

  /// <summary>
  /// Holds no per-event state. Its only instance field is the patcher, and each visit writes its
  /// results into the op it was handed, so nothing from one event carries over into the next.
  /// </summary>
  public class Generator : Runtime.IGenerator, IVisitor {
    
    /// <summary>
    /// Each model class gets a Type and a StringValue of Type.ToString(), which is the class name
    /// with its namespace. ObjectCreate and ObjectDelete take that string as the type of the object
    /// they name. For example, ConverterBehaviorType carries the full name of
    /// Model.ConverterBehavior.
    /// </summary>
    private static readonly Type ConverterBehaviorObjectType = typeof( Model.ConverterBehavior );
    private static readonly BaseType.StringValue ConverterBehaviorType = new BaseType.StringValue( ConverterBehaviorObjectType.ToString() );

    /// <summary>
    /// Each field entry pairs the declared field type with a QualifiedName.Field key. Every
    /// ObjectSet in this class takes the Field key, not the type string. The key strings match the
    /// model members that the visits read back, for example "n" and behavior.n, so the two must
    /// change together.
    /// </summary>
    private static readonly Type ConverterBehaviorNObjectType = typeof( Model.Node );
    private static readonly BaseType.StringValue ConverterBehaviorNType = new BaseType.StringValue( ConverterBehaviorNObjectType.ToString() );
    private static readonly QualifiedName.Field ConverterBehaviorNField = new QualifiedName.Field( "n" );

    private static readonly Type ConverterBehaviorDObjectType = typeof( Model.Node );
    private static readonly BaseType.StringValue ConverterBehaviorDType = new BaseType.StringValue( ConverterBehaviorDObjectType.ToString() );
    private static readonly QualifiedName.Field ConverterBehaviorDField = new QualifiedName.Field( "d" );

    private static readonly Type ConverterBehaviorTObjectType = typeof( Model.Edge );
    private static readonly BaseType.StringValue ConverterBehaviorTType = new BaseType.StringValue( ConverterBehaviorTObjectType.ToString() );
    private static readonly QualifiedName.Field ConverterBehaviorTField = new QualifiedName.Field( "t" );

    private static readonly Type ConverterBehaviorSObjectType = typeof( Model.Node );
    private static readonly BaseType.StringValue ConverterBehaviorSType = new BaseType.StringValue( ConverterBehaviorSObjectType.ToString() );
    private static readonly QualifiedName.Field ConverterBehaviorSField = new QualifiedName.Field( "s" );

    
    /// <summary>
    /// DrainBehavior has a single reference field, "n", typed as Model.Node. DrainBehaviorCreate
    /// writes only this field, and DrainBehaviorDelete clears only this field.
    /// </summary>
    private static readonly Type DrainBehaviorObjectType = typeof( Model.DrainBehavior );
    private static readonly BaseType.StringValue DrainBehaviorType = new BaseType.StringValue( DrainBehaviorObjectType.ToString() );

    private static readonly Type DrainBehaviorNObjectType = typeof( Model.Node );
    private static readonly BaseType.StringValue DrainBehaviorNType = new BaseType.StringValue( DrainBehaviorNObjectType.ToString() );
    private static readonly QualifiedName.Field DrainBehaviorNField = new QualifiedName.Field( "n" );

    
    /// <summary>
    /// EdgeCreate and EdgeDelete both write the name, p, src, tgt, visible, t, expression, x and y
    /// entries of this group, each with its own start or reset value.
    /// </summary>
    private static readonly Type EdgeObjectType = typeof( Model.Edge );
    private static readonly BaseType.StringValue EdgeType = new BaseType.StringValue( EdgeObjectType.ToString() );

    private static readonly Type EdgeNameObjectType = typeof( string );
    private static readonly BaseType.StringValue EdgeNameType = new BaseType.StringValue( EdgeNameObjectType.ToString() );
    private static readonly QualifiedName.Field EdgeNameField = new QualifiedName.Field( "name" );

    private static readonly Type EdgeVisibleObjectType = typeof( bool );
    private static readonly BaseType.StringValue EdgeVisibleType = new BaseType.StringValue( EdgeVisibleObjectType.ToString() );
    private static readonly QualifiedName.Field EdgeVisibleField = new QualifiedName.Field( "visible" );

    /// <summary>
    /// p is typed as Model.Program. Each visit that writes it stores either a Path to the
    /// meta-object from op.getP() or null.
    /// </summary>
    private static readonly Type EdgePObjectType = typeof( Model.Program );
    private static readonly BaseType.StringValue EdgePType = new BaseType.StringValue( EdgePObjectType.ToString() );
    private static readonly QualifiedName.Field EdgePField = new QualifiedName.Field( "p" );

    private static readonly Type EdgeSrcObjectType = typeof( Model.Node );
    private static readonly BaseType.StringValue EdgeSrcType = new BaseType.StringValue( EdgeSrcObjectType.ToString() );
    private static readonly QualifiedName.Field EdgeSrcField = new QualifiedName.Field( "src" );

    private static readonly Type EdgeTgtObjectType = typeof( Model.Node );
    private static readonly BaseType.StringValue EdgeTgtType = new BaseType.StringValue( EdgeTgtObjectType.ToString() );
    private static readonly QualifiedName.Field EdgeTgtField = new QualifiedName.Field( "tgt" );

    /// <summary>
    /// t holds an EdgeT member wrapped in BaseType.EnumValue. Create and delete both store
    /// EdgeT.Error, and EdgeSetEdgeType replaces it with op.getT().
    /// </summary>
    private static readonly Type EdgeTObjectType = typeof( EdgeT );
    private static readonly BaseType.StringValue EdgeTType = new BaseType.StringValue( EdgeTObjectType.ToString() );
    private static readonly QualifiedName.Field EdgeTField = new QualifiedName.Field( "t" );
  
    private static readonly Type EdgeXObjectType = typeof( int );
    private static readonly BaseType.StringValue EdgeXType = new BaseType.StringValue( EdgeXObjectType.ToString() );
    private static readonly QualifiedName.Field EdgeXField = new QualifiedName.Field( "x" );

    private static readonly Type EdgeYObjectType = typeof( int );
    private static readonly BaseType.StringValue EdgeYType = new BaseType.StringValue( EdgeYObjectType.ToString() );
    private static readonly QualifiedName.Field EdgeYField = new QualifiedName.Field( "y" );

    private static readonly Type EdgeExpressionObjectType = typeof( string );
    private static readonly BaseType.StringValue EdgeExpressionType = new BaseType.StringValue( EdgeExpressionObjectType.ToString() );
    private static readonly QualifiedName.Field EdgeExpressionField = new QualifiedName.Field( "expression" );

    private static readonly Type EdgeExpObjectType = typeof( Expression.Exp );
    private static readonly BaseType.StringValue EdgeExpType = new BaseType.StringValue( EdgeExpObjectType.ToString() );
    private static readonly QualifiedName.Field EdgeExpField = new QualifiedName.Field( "exp" );


    /// <summary>
    /// Element is the type held in a Program's elements list. ProgramInsertElementAt casts the
    /// object of the inserted meta-object to Model.Element.
    /// </summary>
    private static readonly Type ElementObjectType = typeof( Model.Element );
    private static readonly BaseType.StringValue ElementType = new BaseType.StringValue( ElementObjectType.ToString() );

    private static readonly Type ElementMetaObjectObjectType = typeof( BaseType.IMetaObject );
    private static readonly BaseType.StringValue ElementMetaObjectType = new BaseType.StringValue( ElementMetaObjectObjectType.ToString() );
    private static readonly QualifiedName.Field ElementMetaObjectField = new QualifiedName.Field( "metaObject" );

    /// <summary>
    /// A Node points to four separate Set&lt;Model.Edge&gt; objects: input, output, triggers and
    /// conditions. Each has its own key and is created in NodeCreate and deleted in NodeDelete.
    /// Their four type strings are equal, because Type.ToString of the same closed generic type
    /// always gives the same text.
    /// </summary>
    private static readonly Type NodeObjectType = typeof( Model.Node );
    private static readonly BaseType.StringValue NodeType = new BaseType.StringValue( NodeObjectType.ToString() );

    private static readonly Type NodeNameObjectType = typeof( string );
    private static readonly BaseType.StringValue NodeNameType = new BaseType.StringValue( NodeNameObjectType.ToString() );
    private static readonly QualifiedName.Field NodeNameField = new QualifiedName.Field( "name" );

    private static readonly Type NodePObjectType = typeof( Model.Program );
    private static readonly BaseType.StringValue NodePType = new BaseType.StringValue( NodePObjectType.ToString() );
    private static readonly QualifiedName.Field NodePField = new QualifiedName.Field( "p" );

    private static readonly Type NodeInputObjectType = typeof( BaseType.Set<Model.Edge> );
    private static readonly BaseType.StringValue NodeInputType = new BaseType.StringValue( NodeInputObjectType.ToString() );
    private static readonly QualifiedName.Field NodeInputField = new QualifiedName.Field( "input" );

    private static readonly Type NodeOutputObjectType = typeof( BaseType.Set<Model.Edge> );
    private static readonly BaseType.StringValue NodeOutputType = new BaseType.StringValue( NodeOutputObjectType.ToString() );
    private static readonly QualifiedName.Field NodeOutputField = new QualifiedName.Field( "output" );

    private static readonly Type NodeTriggersObjectType = typeof( BaseType.Set<Model.Edge> );
    private static readonly BaseType.StringValue NodeTriggersType = new BaseType.StringValue( NodeTriggersObjectType.ToString() );
    private static readonly QualifiedName.Field NodeTriggersField = new QualifiedName.Field( "triggers" );

    private static readonly Type NodeConditionsObjectType = typeof( BaseType.Set<Model.Edge> );
    private static readonly BaseType.StringValue NodeConditionsType = new BaseType.StringValue( NodeConditionsObjectType.ToString() );
    private static readonly QualifiedName.Field NodeConditionsField = new QualifiedName.Field( "conditions" );

    private static readonly Type NodeXObjectType = typeof( int );
    private static readonly BaseType.StringValue NodeXType = new BaseType.StringValue( NodeXObjectType.ToString() );
    private static readonly QualifiedName.Field NodeXField = new QualifiedName.Field( "x" );

    private static readonly Type NodeYObjectType = typeof( int );
    private static readonly BaseType.StringValue NodeYType = new BaseType.StringValue( NodeYObjectType.ToString() );
    private static readonly QualifiedName.Field NodeYField = new QualifiedName.Field( "y" );
  
    private static readonly Type NodeTObjectType = typeof( NodeT );
    private static readonly BaseType.StringValue NodeTType = new BaseType.StringValue( NodeTObjectType.ToString() );
    private static readonly QualifiedName.Field NodeTField = new QualifiedName.Field( "t" );

    /// <summary>
    /// behavior has a Field key only. The value written to it is either null, from NodeCreate and
    /// NodeDelete, or a Path to a PoolBehavior, SourceBehavior, DrainBehavior or ConverterBehavior
    /// object, from the NodeSet*Behavior visits.
    /// </summary>
    private static readonly QualifiedName.Field NodeBehaviorField = new QualifiedName.Field( "behavior" );

    /// <summary>
    /// when, act and how hold members of the When, Act and How enums. NodeCreate and NodeDelete
    /// store the Error member of each.
    /// </summary>
    private static readonly Type NodeWhenObjectType = typeof( When );
    private static readonly BaseType.StringValue NodeWhenType = new BaseType.StringValue( NodeWhenObjectType.ToString() );
    private static readonly QualifiedName.Field NodeWhenField = new QualifiedName.Field( "when" );

    private static readonly Type NodeActObjectType = typeof( Act );
    private static readonly BaseType.StringValue NodeActType = new BaseType.StringValue( NodeActObjectType.ToString() );
    private static readonly QualifiedName.Field NodeActField = new QualifiedName.Field( "act" );

    private static readonly Type NodeHowObjectType = typeof( How );
    private static readonly BaseType.StringValue NodeHowType = new BaseType.StringValue( NodeHowObjectType.ToString() );
    private static readonly QualifiedName.Field NodeHowField = new QualifiedName.Field( "how" );

    private static readonly Type NodeVisibleObjectType = typeof( bool );
    private static readonly BaseType.StringValue NodeVisibleType = new BaseType.StringValue( NodeVisibleObjectType.ToString() );
    private static readonly QualifiedName.Field NodeVisibleField = new QualifiedName.Field( "visible" );


    private static readonly Type NodeBehaviorObjectType = typeof( Model.NodeBehavior );
    private static readonly BaseType.StringValue NodeBehaviorType = new BaseType.StringValue( NodeBehaviorObjectType.ToString() );

    private static readonly Type NodeBehaviorMetaObjectObjectType = typeof( BaseType.IMetaObject );
    private static readonly BaseType.StringValue NodeBehaviorMetaObjectType = new BaseType.StringValue( NodeBehaviorMetaObjectObjectType.ToString() );
    private static readonly QualifiedName.Field NodeBehaviorMetaObjectField = new QualifiedName.Field( "metaObject" );

    
    /// <summary>
    /// PoolBehavior adds two int fields, at and max, next to the node reference n. Both start at 0
    /// in PoolBehaviorCreate and are set back to 0 in PoolBehaviorDelete.
    /// </summary>
    private static readonly Type PoolBehaviorObjectType = typeof( Model.PoolBehavior );
    private static readonly BaseType.StringValue PoolBehaviorType = new BaseType.StringValue( PoolBehaviorObjectType.ToString() );

    private static readonly Type PoolBehaviorNObjectType = typeof( Model.Node );
    private static readonly BaseType.StringValue PoolBehaviorNType = new BaseType.StringValue( PoolBehaviorNObjectType.ToString() );
    private static readonly QualifiedName.Field PoolBehaviorNField = new QualifiedName.Field( "n" );

    private static readonly Type PoolBehaviorAtObjectType = typeof( int );
    private static readonly BaseType.StringValue PoolBehaviorAtType = new BaseType.StringValue( PoolBehaviorAtObjectType.ToString() );
    private static readonly QualifiedName.Field PoolBehaviorAtField = new QualifiedName.Field( "at" );

    private static readonly Type PoolBehaviorMaxObjectType = typeof( int );
    private static readonly BaseType.StringValue PoolBehaviorMaxType = new BaseType.StringValue( PoolBehaviorMaxObjectType.ToString() );
    private static readonly QualifiedName.Field PoolBehaviorMaxField = new QualifiedName.Field( "max" );

    
    /// <summary>
    /// A Program points to three collection objects, each with its own key. The first is a List of
    /// elements, addressed by position through ListInsert and ListRemove. The other two are Sets of
    /// MMEngine and HUD objects, changed through SetAdd and SetRemove.
    /// </summary>
    private static readonly Type ProgramObjectType = typeof( Model.Program );
    private static readonly BaseType.StringValue ProgramType = new BaseType.StringValue( ProgramObjectType.ToString() );

    private static readonly Type ProgramMetaObjectObjectType = typeof( BaseType.IMetaObject );
    private static readonly BaseType.StringValue ProgramMetaObjectType = new BaseType.StringValue( ProgramMetaObjectObjectType.ToString() );
    private static readonly QualifiedName.Field ProgramMetaObjectField = new QualifiedName.Field( "metaObject" );

    private static readonly Type ProgramElementsObjectType = typeof( BaseType.List<Model.Element> );
    private static readonly BaseType.StringValue ProgramElementsType = new BaseType.StringValue( ProgramElementsObjectType.ToString() );
    private static readonly QualifiedName.Field ProgramElementsField = new QualifiedName.Field( "elements" );

    private static readonly Type ProgramEnginesObjectType = typeof( BaseType.Set<State.MMEngine> );
    private static readonly BaseType.StringValue ProgramEnginesType = new BaseType.StringValue( ProgramEnginesObjectType.ToString() );
    private static readonly QualifiedName.Field ProgramEnginesField = new QualifiedName.Field( "engines" );

    private static readonly Type ProgramHudsObjectType = typeof( BaseType.Set<GameModel.HUD> );
    private static readonly BaseType.StringValue ProgramHudsType = new BaseType.StringValue( ProgramHudsObjectType.ToString() );
    private static readonly QualifiedName.Field ProgramHudsField = new QualifiedName.Field( "huds" );

    
    /// <summary>
    /// Like DrainBehavior, SourceBehavior carries only the node reference n, typed as Model.Node.
    /// </summary>
    private static readonly Type SourceBehaviorObjectType = typeof( Model.SourceBehavior );
    private static readonly BaseType.StringValue SourceBehaviorType = new BaseType.StringValue( SourceBehaviorObjectType.ToString() );

    private static readonly Type SourceBehaviorNObjectType = typeof( Model.Node );
    private static readonly BaseType.StringValue SourceBehaviorNType = new BaseType.StringValue( SourceBehaviorNObjectType.ToString() );
    private static readonly QualifiedName.Field SourceBehaviorNField = new QualifiedName.Field( "n" );

    /// <summary>
    /// Only NodeCreate and ProgramCreate use this field, to get fresh meta-objects whose keys
    /// become the IDs of new collection objects. The encode helper is called statically through
    /// Runtime.Patcher, not through this instance.
    /// </summary>
    private readonly Runtime.Patcher patcher;

    /// <summary>
    /// The patcher is not checked for null here. It is dereferenced only when NodeCreate or
    /// ProgramCreate is visited, so a null patcher fails only at that point.
    /// </summary>
    public Generator(Runtime.Patcher patcher) {
      this.patcher = patcher;
    }

    /// <summary>
    /// Entry point from the runtime. An event that is not an IOperation is ignored, so nothing is
    /// generated for it. For an operation, accept dispatches to the visit overload for its concrete
    /// class, and that overload adds its primitives back onto this same operation object.
    /// </summary>
    public void generate(Event evt) {
      IOperation operation = evt as IOperation;
      if (operation != null) {
        operation.accept(this);
      }
    }

    /// <summary>
    /// Two primitives, in order. First ObjectCreate for the ID from op.getB(), then an ObjectSet
    /// that addresses the new object through a Path built from that same ID. The set therefore
    /// always follows the creation of the object it targets. Only n is written here. s, d and t are
    /// written by the StoreSource, StoreDrain and StoreTrigger visits.
    /// </summary>
    public void visit(ConverterBehaviorCreate op) {
      BaseType.ID behaviorID = op.getB().getKey();
      BaseType.Value behaviorValue = new BaseType.Path(behaviorID);

      MetaObject targetNode = op.getN();
      BaseType.Value targetNodeValue = new BaseType.Path(targetNode.getKey());
      Model.Node target = (Model.Node)targetNode.getObject();

      op.addOperation(new BaseOperation.ObjectCreate(behaviorID,
                                                     ConverterBehaviorType));
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)behaviorValue,
                                                  ConverterBehaviorNField,
                                                  targetNodeValue));

    }

    /// <summary>
    /// Saves the current n on op before clearing it. A null n is saved as null, which avoids
    /// calling getMetaObject on null. All four reference fields are then nulled, and the
    /// ObjectDelete is queued last, after every ObjectSet that addresses the object through its
    /// path.
    /// </summary>
    public void visit(ConverterBehaviorDelete op) {
      MetaObject behaviorNode = op.getB();
      BaseType.ID behaviorID = behaviorNode.getKey();
      BaseType.Value behaviorValue = new BaseType.Path(behaviorID);
      Model.ConverterBehavior behavior = (Model.ConverterBehavior)behaviorNode.getObject();
      if (behavior.n != null) {
        op.setOldN(behavior.n.getMetaObject());
      }
      else {
        op.setOldN(null);
      }

      // Clearing each reference before the delete means the deleted behavior is left with no field
      // still pointing at a node or edge.
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)behaviorValue,
                                                  ConverterBehaviorNField,
                                                  BaseType.NullValue.Null));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)behaviorValue,
                                                  ConverterBehaviorSField,
                                                  BaseType.NullValue.Null));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)behaviorValue,
                                                  ConverterBehaviorTField,
                                                  BaseType.NullValue.Null));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)behaviorValue,
                                                  ConverterBehaviorDField,
                                                  BaseType.NullValue.Null));

      op.addOperation(new BaseOperation.ObjectDelete(behaviorID,
                                                     ConverterBehaviorType));
    }

    /// <summary>
    /// This visit and the Converter set-name and add/remove visits below add nothing to op, so
    /// those events contribute no primitives.
    /// </summary>
    public void visit(ConverterBehaviorInitEdges op) {
      
    }

    public void visit(ConverterBehaviorDeinitEdges op) {
      
    }

    public void visit(ConverterBehaviorSetName op) {

    }

    public void visit(ConverterBehaviorAddInput op) {

    }

    public void visit(ConverterBehaviorAddOutput op) {

    }
    
    public void visit(ConverterBehaviorAddTrigger op) {

    }

    public void visit(ConverterBehaviorRemoveInput op) {

    }

    public void visit(ConverterBehaviorRemoveOutput op) {

    }
    
    public void visit(ConverterBehaviorRemoveTrigger op) {

    }
   
    public void visit(ConverterBehaviorAddCondition op) {

    }

    public void visit(ConverterBehaviorRemoveCondition op) {

    }
    
    /// <summary>
    /// Reads s from the live behavior object before the new set is queued, so setOldS receives the
    /// value being replaced. For example, if s refers to node A and op.getS() is node B, OldS
    /// becomes A's meta-object and the ObjectSet writes a Path to B. If s is null, OldS is null.
    /// </summary>
    public void visit(ConverterBehaviorStoreSource op) {
      MetaObject behaviorNode = op.getB();
      BaseType.Value behaviorValue = new BaseType.Path(behaviorNode.getKey());
      Model.ConverterBehavior behavior = (Model.ConverterBehavior)behaviorNode.getObject();

      MetaObject sourceNode = op.getS();
      BaseType.Value sourceValue = new BaseType.Path(sourceNode.getKey());
      Model.Node source = (Model.Node)sourceNode.getObject();
      if (behavior.s != null) {
        op.setOldS(behavior.s.getMetaObject());
      }
      else {
        op.setOldS(null);
      }

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)behaviorValue,
                                                  ConverterBehaviorSField,
                                                  sourceValue));
     
    }

    /// <summary>
    /// Same capture-then-set pattern for d. The previous meta-object, or null, goes to setOldD,
    /// then one ObjectSet writes a Path built from the key of op.getD().
    /// </summary>
    public void visit(ConverterBehaviorStoreDrain op) {
      MetaObject behaviorNode = op.getB();
      BaseType.Value behaviorValue = new BaseType.Path(behaviorNode.getKey());
      Model.ConverterBehavior behavior = (Model.ConverterBehavior)behaviorNode.getObject();

      MetaObject drainNode = op.getD();
      BaseType.Value drainValue = new BaseType.Path(drainNode.getKey());
      Model.Node drain = (Model.Node)drainNode.getObject();
      if (behavior.d != null) {
        op.setOldD(behavior.d.getMetaObject());
      }
      else {
        op.setOldD(null);
      }
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)behaviorValue,
                                                  ConverterBehaviorDField,
                                                  drainValue));
    }

    /// <summary>
    /// Same pattern for t. Here the referenced object is cast to Model.Edge rather than Model.Node,
    /// matching ConverterBehaviorTObjectType.
    /// </summary>
    public void visit(ConverterBehaviorStoreTrigger op) {
      MetaObject behaviorNode = op.getB();
      BaseType.Value behaviorValue = new BaseType.Path(behaviorNode.getKey());
      Model.ConverterBehavior behavior = (Model.ConverterBehavior)behaviorNode.getObject();

      MetaObject triggerNode = op.getT();
      BaseType.Value triggerValue = new BaseType.Path(triggerNode.getKey());
      Model.Edge trigger = (Model.Edge)triggerNode.getObject();
      if (behavior.t != null) {
        op.setOldT(behavior.t.getMetaObject());
      }
      else {
        op.setOldT(null);
      }
      
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)behaviorValue,
                                                  ConverterBehaviorTField,
                                                  triggerValue));
         
    }

    /// <summary>
    /// Creates the DrainBehavior, then points its n at the node from op.getN(). Unlike
    /// PoolBehaviorCreate, n is not first set to null.
    /// </summary>
    public void visit(DrainBehaviorCreate op) {

      BaseType.ID behaviorID = op.getB().getKey();
      BaseType.Value behaviorValue = new BaseType.Path(behaviorID);

      MetaObject targetNode = op.getN();
      BaseType.Value targetNodeValue = new BaseType.Path(targetNode.getKey());
      Model.Node target = (Model.Node)targetNode.getObject();

      op.addOperation(new BaseOperation.ObjectCreate(behaviorID,
                                                     DrainBehaviorType));
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)behaviorValue,
                                                  DrainBehaviorNField,
                                                  targetNodeValue));
      
    }

    /// <summary>
    /// The current n goes to setOldN, or null when unset. Then n is cleared, and the object is
    /// deleted last, so the clearing set still addresses a live object.
    /// </summary>
    public void visit(DrainBehaviorDelete op) {
      MetaObject behaviorNode = op.getB();
      BaseType.ID behaviorID = behaviorNode.getKey();
      BaseType.Value behaviorValue = new BaseType.Path(behaviorID);
      Model.DrainBehavior behavior = (Model.DrainBehavior)behaviorNode.getObject();
      if (behavior.n != null) {
        op.setOldN(behavior.n.getMetaObject());
      }
      else {
        op.setOldN(null);
      }

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)behaviorValue,
                                                  DrainBehaviorNField,
                                                  BaseType.NullValue.Null));
      
      op.addOperation(new BaseOperation.ObjectDelete(behaviorID,
                                                     DrainBehaviorType));
    }

    /// <summary>
    /// The DrainBehavior set-name and edge-list visits from here to EdgeCreate add no primitives to
    /// op.
    /// </summary>
    public void visit(DrainBehaviorSetName op) {

    }

    public void visit(DrainBehaviorAddInput op) {

    }

    public void visit(DrainBehaviorRemoveInput op) {

    }

    public void visit(DrainBehaviorAddOutput op) {

    }

    public void visit(DrainBehaviorRemoveOutput op) {

    }

    public void visit(DrainBehaviorAddTrigger op) {

    }

    public void visit(DrainBehaviorRemoveTrigger op) {

    }

    public void visit(DrainBehaviorAddCondition op) {

    }

    public void visit(DrainBehaviorRemoveCondition op) {

    }

    /// <summary>
    /// Creates the Edge, then queues a set for each field in the Edge group, giving a new edge
    /// fixed start values: visible false, t EdgeT.Error, and x and y 0. name and expression are
    /// each first set to null and then to their value. Of each pair, the later ObjectSet is the one
    /// that remains if the list is applied in order.
    /// </summary>
    public void visit(EdgeCreate op) {
      BaseType.ID edgeID = op.getE().getKey();
      BaseType.Value edgeValue = new BaseType.Path(edgeID);

      MetaObject parentProgram = op.getP();
      BaseType.Value parentProgramValue = new BaseType.Path(parentProgram.getKey());
      Model.Program parent = (Model.Program)parentProgram.getObject();
      // name arrives from op already wrapped as a StringValue and is stored unchanged.
      BaseType.StringValue name = op.getName();

      MetaObject sourceNode = op.getSrc();
      BaseType.Path sourceNodeValue = new BaseType.Path(sourceNode.getKey());
      Model.Node source = (Model.Node)sourceNode.getObject();

      MetaObject targetNode = op.getTgt();
      BaseType.Path targetNodeValue =  new BaseType.Path(targetNode.getKey());
      Model.Node target = (Model.Node)targetNode.getObject();

      BaseType.BoolValue visible = op.getVisible();

      op.addOperation(new BaseOperation.ObjectCreate(edgeID,
                                                     EdgeType));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeNameField,
                                                  BaseType.NullValue.Null));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeNameField,
                                                  name));

      // p receives a Path to the Model.Program meta-object from op.getP().
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgePField,
                                                  parentProgramValue));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeSrcField,
                                                  BaseType.NullValue.Null));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeTgtField,
                                                  BaseType.NullValue.Null));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeVisibleField,
                                                  new BaseType.BoolValue(false)));
      
      // The EnumValue wraps an EdgeT member. Among the visits here, only EdgeSetEdgeType writes t
      // after creation.
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeTField,
                                                  new BaseType.EnumValue(EdgeT.Error)));
      
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeExpressionField,
                                                  BaseType.NullValue.Null));

      // expression ends up as a new StringValue rather than null, after the null set above.
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeExpressionField,
                                                  new BaseType.StringValue( "" )));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeXField,
                                                  new BaseType.IntValue( 0 )));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeYField,
                                                  new BaseType.IntValue( 0 )));

     
    }

    /// <summary>
    /// Saves the edge's current p, name, src, tgt and visible on op before queuing any reset.
    /// Reference fields are saved as their meta-objects, or null when unset. Value fields are saved
    /// through Runtime.Patcher.encode. The resets reuse EdgeCreate's start values, and ObjectDelete
    /// comes last, after every set that addresses the edge.
    /// </summary>
    public void visit(EdgeDelete op) {
      MetaObject edgeNode = op.getE();
      BaseType.ID edgeID = edgeNode.getKey();
      BaseType.Value edgeValue = new BaseType.Path(edgeID);
      Model.Edge edge = (Model.Edge)edgeNode.getObject();
      if (edge.p != null) {
        op.setOldP(edge.p.getMetaObject());
      }
      else {
        op.setOldP(null);
      }
      // name is a plain model field value, so it passes through Runtime.Patcher.encode before
      // being stored on op. The reference fields are stored as meta-objects instead.
      op.setOldName(Runtime.Patcher.encode(edge.name));
      if (edge.src != null) {
        op.setOldSrc(edge.src.getMetaObject());
      }
      else {
        op.setOldSrc(null);
      }
      if (edge.tgt != null) {
        op.setOldTgt(edge.tgt.getMetaObject());
      }
      else {
        op.setOldTgt(null);
      }
      // visible is saved the same encoded way as name, then reset to false below.
      op.setOldVisible(Runtime.Patcher.encode(edge.visible));
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeNameField,
                                                  BaseType.NullValue.Null));
      
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeSrcField,
                                                  BaseType.NullValue.Null));
      
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeTgtField,
                                                  BaseType.NullValue.Null));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgePField,
                                                  BaseType.NullValue.Null));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeVisibleField,
                                                  new BaseType.BoolValue(false)));
      
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeTField,
                                                  new BaseType.EnumValue(EdgeT.Error)));
      
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeXField,
                                                  new BaseType.IntValue( 0 )));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeYField,
                                                  new BaseType.IntValue( 0 )));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeExpressionField,
                                                  BaseType.NullValue.Null));

      op.addOperation(new BaseOperation.ObjectDelete(edgeID,
                                                     EdgeType));
    }

    /// <summary>
    /// Reads the name being replaced and stores it encoded through setOldName, then queues a single
    /// ObjectSet of the new name. The edge is addressed by a Path built from its meta-object's key.
    /// </summary>
    public void visit(EdgeSetName op) {
      MetaObject edgeNode = op.getE();
      BaseType.Value edgeValue = new BaseType.Path(edgeNode.getKey());
      Model.Edge edge = (Model.Edge)edgeNode.getObject();

      BaseType.StringValue name = op.getName();
      op.setOldName(Runtime.Patcher.encode(edge.name));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeNameField,
                                                  name));

    }

    /// <summary>
    /// Same capture-then-set order as the Converter Store visits, and a null src becomes a null
    /// OldSrc. Only the edge's src field changes. Set membership on either node is changed
    /// separately, by the NodeActual* visits.
    /// </summary>
    public void visit(EdgeSetSource op) {
      MetaObject edgeNode = op.getE();
      BaseType.Value edgeValue = new BaseType.Path(edgeNode.getKey());
      Model.Edge edge = (Model.Edge)edgeNode.getObject();

      MetaObject sourceNode = op.getSrc();
      BaseType.Value sourceNodeValue = new BaseType.Path(sourceNode.getKey());
      Model.Node source = (Model.Node)sourceNode.getObject();
      if (edge.src != null) {
        op.setOldSrc(edge.src.getMetaObject());
      }
      else {
        op.setOldSrc(null);
      }
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeSrcField,
                                                  sourceNodeValue));
    }

    /// <summary>
    /// Mirror of EdgeSetSource for tgt. The previous target meta-object, or null, is saved, then
    /// tgt gets a Path to the node from op.getTgt().
    /// </summary>
    public void visit(EdgeSetTarget op) {
      MetaObject edgeNode = op.getE();
      BaseType.Value edgeValue = new BaseType.Path(edgeNode.getKey());
      Model.Edge edge = (Model.Edge)edgeNode.getObject();

      MetaObject targetNode = op.getTgt();
      BaseType.Value targetNodeValue = new BaseType.Path(targetNode.getKey());
      Model.Node target = (Model.Node)targetNode.getObject();
      if (edge.tgt != null) {
        op.setOldTgt(edge.tgt.getMetaObject());
      }
      else {
        op.setOldTgt(null);
      }
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeTgtField,
                                                  targetNodeValue));
    }

    /// <summary>
    /// t is written as the EnumValue from op.getT() exactly as received. The old EdgeT is encoded
    /// into OldT first.
    /// </summary>
    public void visit(EdgeSetEdgeType op) {
      MetaObject edgeNode = op.getE();
      BaseType.Value edgeValue = new BaseType.Path(edgeNode.getKey());
      Model.Edge edge = (Model.Edge)edgeNode.getObject();

      BaseType.EnumValue edgeType = op.getT();
      op.setOldT(Runtime.Patcher.encode(edge.t));
      
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeTField,
                                                  edgeType));

    }

    /// <summary>
    /// Stores the encoded old visible flag, then writes the BoolValue from op.
    /// </summary>
    public void visit(EdgeSetVisible op) {
      MetaObject edgeNode = op.getE();
      BaseType.Value edgeValue = new BaseType.Path(edgeNode.getKey());
      Model.Edge edge = (Model.Edge)edgeNode.getObject();

      BaseType.BoolValue visible = op.getVisible();
      op.setOldVisible(Runtime.Patcher.encode(edge.visible));
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeVisibleField,
                                                  visible));

    }

    /// <summary>
    /// Adds nothing to op. The x and y writes for an edge come only from EdgeSetLocation below.
    /// </summary>
    public void visit(EdgeUpdateLocation op) {

    }

    /// <summary>
    /// Saves both old values before queuing two ObjectSets, x first and then y. For example, with x
    /// 10, y 20 and op values 30 and 40, OldX and OldY get the encoded 10 and 20, then x is set to
    /// 30 and y to 40.
    /// </summary>
    public void visit(EdgeSetLocation op) {
      MetaObject edgeNode = op.getE();
      BaseType.Value edgeValue = new BaseType.Path(edgeNode.getKey());
      Model.Edge edge = (Model.Edge)edgeNode.getObject();

      BaseType.IntValue x = op.getX();
      op.setOldX(Runtime.Patcher.encode(edge.x));
      BaseType.IntValue y = op.getY();
      op.setOldY(Runtime.Patcher.encode(edge.y));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeXField,
                                                  x));
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeYField,
                                                  y));

    }

    /// <summary>
    /// Stores the encoded old expression string, then queues one ObjectSet with the StringValue
    /// from op.getExpression().
    /// </summary>
    public void visit(EdgeSetExpression op) {
      MetaObject edgeNode = op.getE();
      BaseType.Value edgeValue = new BaseType.Path(edgeNode.getKey());
      Model.Edge edge = (Model.Edge)edgeNode.getObject();

      BaseType.StringValue expression = op.getExpression();
      op.setOldExpression(Runtime.Patcher.encode(edge.expression));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)edgeValue,
                                                  EdgeExpressionField,
                                                  expression));
    }

    /// <summary>
    /// The type-check and syntax outcome visits, and ElementDelete below them, add no primitives to
    /// op.
    /// </summary>
    public void visit(EdgeTypeSuccess op) {

    }

    public void visit(EdgeSyntaxError op) {

    }

    public void visit(EdgeTypeError op) {

    }

    public void visit(ElementDelete op) {

    }
   
    /// <summary>
    /// Builds a node and its four edge sets in one op. patcher.createMetaObject is called four
    /// times up front for fresh keys. Each set is then created with ObjectCreate and linked into
    /// the node by an ObjectSet holding its Path. Scalar fields get start values: t, act, how and
    /// when the Error member of their enum, behavior null, visible false, and x and y 0.
    /// </summary>
    public void visit(NodeCreate op) {
      BaseType.ID nodeID = op.getN().getKey();
      BaseType.Value nodeValue = new BaseType.Path(nodeID);

      // Only the key of the new meta-object is kept. The set itself is created in the model by the
      // ObjectCreate queued later with this key.
      BaseType.ID inputID = ((BaseType.IMetaObject)patcher.createMetaObject<BaseType.Set<Model.Edge>>()).getKey();
      BaseType.Value inputValue = new BaseType.Path(inputID);

      BaseType.ID outputID = ((BaseType.IMetaObject)patcher.createMetaObject<BaseType.Set<Model.Edge>>()).getKey();
      BaseType.Value outputValue = new BaseType.Path(outputID);
      
      BaseType.ID triggersID = ((BaseType.IMetaObject)patcher.createMetaObject<BaseType.Set<Model.Edge>>()).getKey();
      BaseType.Value triggersValue = new BaseType.Path(triggersID);
      
      BaseType.ID conditionsID = ((BaseType.IMetaObject)patcher.createMetaObject<BaseType.Set<Model.Edge>>()).getKey();
      BaseType.Value conditionsValue = new BaseType.Path(conditionsID);

      // Only the name from op is written. op.getT() and op.getVisible() are read, but t and
      // visible are given the fixed start values below.
      MetaObject parentProgram = op.getP();
      BaseType.Value parentProgramValue = new BaseType.Path(parentProgram.getKey());
      Model.Program parent = (Model.Program)parentProgram.getObject();
      BaseType.EnumValue nodeType = op.getT();
      BaseType.StringValue name = op.getName();
      BaseType.BoolValue visible = op.getVisible();

      // The node's ObjectCreate is queued before any set that addresses it by path. As in
      // EdgeCreate, name is cleared first and then written.
      op.addOperation(new BaseOperation.ObjectCreate(nodeID,
                                                     NodeType));
      
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeNameField,
                                                  BaseType.NullValue.Null));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeNameField,
                                                  name));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodePField,
                                                  parentProgramValue));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeTField,
                                                  new BaseType.EnumValue(NodeT.Error)));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeBehaviorField,
                                                  BaseType.NullValue.Null));
      
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeActField,
                                                  new BaseType.EnumValue(Act.Error)));
      
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeHowField,
                                                  new BaseType.EnumValue(How.Error)));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeWhenField,
                                                  new BaseType.EnumValue(When.Error)));
      
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeVisibleField,
                                                  new BaseType.BoolValue(false)));

      // Each edge set is created immediately before the ObjectSet that stores its Path in the
      // node. The node field therefore never names a key whose creation comes later in the list.
      op.addOperation(new BaseOperation.ObjectCreate(inputID,
                                                     NodeInputType));
      
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeInputField,
                                                  inputValue));
      
      op.addOperation(new BaseOperation.ObjectCreate(outputID,
                                                     NodeOutputType));
      
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeOutputField,
                                                  outputValue));

      op.addOperation(new BaseOperation.ObjectCreate(triggersID,
                                                     NodeTriggersType));
      
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeTriggersField,
                                                  triggersValue));
      
      op.addOperation(new BaseOperation.ObjectCreate(conditionsID,
                                                     NodeConditionsType));
      
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeConditionsField,
                                                  conditionsValue));


      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeXField,
                                                  new BaseType.IntValue( 0 )));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeYField,
                                                  new BaseType.IntValue( 0 )));
      
    }

    /// <summary>
    /// Reverses NodeCreate. The keys of the four edge sets are read before anything is queued.
    /// Because node.getInput() and the other getters are dereferenced directly, a node missing any
    /// set throws NullReferenceException here with nothing added to op. Old p, t, name and visible
    /// are saved, every field is reset, the four sets are deleted, and the node is deleted last.
    /// </summary>
    public void visit(NodeDelete op) {
      MetaObject nodeNode = op.getN();
      BaseType.ID nodeID = nodeNode.getKey();
      BaseType.Value nodeValue = new BaseType.Path(nodeID);
      Model.Node node = (Model.Node)nodeNode.getObject();


      BaseType.ID inputID = node.getInput().getMetaObject().getKey();
      BaseType.Value inputValue = new BaseType.Path(inputID);

      BaseType.ID outputID = node.getOutput().getMetaObject().getKey();
      BaseType.Value outputValue = new BaseType.Path(outputID);

      BaseType.ID triggersID = node.getTriggers().getMetaObject().getKey();
      BaseType.Value triggersValue = new BaseType.Path(triggersID);

      BaseType.ID conditionsID = node.getConditions().getMetaObject().getKey();
      BaseType.Value conditionsValue = new BaseType.Path(conditionsID);

      if (node.p != null) {
        op.setOldP(node.p.getMetaObject());
      }
      else {
        op.setOldP(null);
      }

      // t, name and visible are value fields and are saved encoded. p above is a reference and is
      // saved as its meta-object.
      op.setOldT(Runtime.Patcher.encode(node.t));
      op.setOldName(Runtime.Patcher.encode(node.name));
      op.setOldVisible(Runtime.Patcher.encode(node.visible));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeNameField,
                                                  BaseType.NullValue.Null));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodePField,
                                                  BaseType.NullValue.Null));
      
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeTField,
                                                  new BaseType.EnumValue(NodeT.Error)));
      
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeWhenField,
                                                  new BaseType.EnumValue(When.Error)));
      
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeActField,
                                                  new BaseType.EnumValue(Act.Error)));
      
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeHowField,
                                                  new BaseType.EnumValue(How.Error)));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeVisibleField,
                                                  new BaseType.BoolValue(false)));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeBehaviorField,
                                                  BaseType.NullValue.Null));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeXField,
                                                  new BaseType.IntValue( 0 )));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeYField,
                                                  new BaseType.IntValue( 0 )));

      // The four sets are deleted by the keys read above, before the node whose fields still hold
      // Paths to them.
      op.addOperation(new BaseOperation.ObjectDelete(inputID,
                                                     NodeInputType));

      op.addOperation(new BaseOperation.ObjectDelete(outputID,
                                                     NodeOutputType));
      
      op.addOperation(new BaseOperation.ObjectDelete(triggersID,
                                                     NodeTriggersType));

      op.addOperation(new BaseOperation.ObjectDelete(conditionsID,
                                                     NodeConditionsType));
      
      op.addOperation(new BaseOperation.ObjectDelete(nodeID,
                                                     NodeType));

    }

    /// <summary>
    /// The NodeBecome* visits add no primitives. The node's behavior link is written only by the
    /// NodeSet*Behavior visits.
    /// </summary>
    public void visit(NodeBecomePool op) {

    }

    public void visit(NodeBecomeSource op) {

    }

    public void visit(NodeBecomeDrain op) {

    }

    public void visit(NodeBecomeConverter op) {

    }

    /// <summary>
    /// Name changes for a node are written here, while NodeSetName below adds nothing. The old name
    /// is encoded onto op, then the new StringValue is queued.
    /// </summary>
    public void visit(NodeActualSetName op) {
      MetaObject nodeNode = op.getN();
      BaseType.Value nodeValue = new BaseType.Path(nodeNode.getKey());
      Model.Node node = (Model.Node)nodeNode.getObject();

      BaseType.StringValue name = op.getName();
      op.setOldName(Runtime.Patcher.encode(node.name));
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeNameField,
                                                  name));

    }

    public void visit(NodeSetName op) {

    }

    /// <summary>
    /// t is written as the EnumValue from op.getT(), after the current NodeT is encoded into OldT.
    /// </summary>
    public void visit(NodeSetNodeType op) {
      MetaObject nodeNode = op.getN();
      BaseType.Value nodeValue = new BaseType.Path(nodeNode.getKey());
      Model.Node node = (Model.Node)nodeNode.getObject();

      BaseType.EnumValue nodeType = op.getT();
      op.setOldT(Runtime.Patcher.encode(node.t));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeTField,
                                                  nodeType));
    }
    
    /// <summary>
    /// Same order as EdgeSetLocation: old x and old y are both encoded before anything is queued,
    /// then x is written and then y.
    /// </summary>
    public void visit(NodeSetLocation op) {

      MetaObject nodeNode = op.getN();
      BaseType.Value nodeValue = new BaseType.Path(nodeNode.getKey());
      Model.Node node = (Model.Node)nodeNode.getObject();

      BaseType.IntValue x = op.getX();
      op.setOldX(Runtime.Patcher.encode(node.x));

      BaseType.IntValue y = op.getY();
      op.setOldY(Runtime.Patcher.encode(node.y));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeXField,
                                                  x));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeYField,
                                                  y)); 
          
    }

    /// <summary>
    /// Points behavior at the PoolBehavior from op.getBehavior(). The cast of its object to
    /// PoolBehavior throws InvalidCastException if op carries another behavior kind, before any old
    /// value is saved or primitive added. The previous behavior, of any kind, is saved as its
    /// meta-object, or null if the node had none.
    /// </summary>
    public void visit(NodeSetPoolBehavior op) {
      MetaObject nodeNode = op.getN();
      BaseType.Value nodeValue = new BaseType.Path(nodeNode.getKey());
      Model.Node node = (Model.Node)nodeNode.getObject();

      MetaObject behaviorNode = op.getBehavior();
      BaseType.Value behaviorValue = new BaseType.Path(behaviorNode.getKey());
      Model.PoolBehavior behavior = (Model.PoolBehavior)behaviorNode.getObject();
      
      if (node.behavior != null) {
        op.setOldBehavior(node.behavior.getMetaObject());
      }
      else {
        op.setOldBehavior(null);
      }
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeBehaviorField,
                                                  behaviorValue));
    }

    /// <summary>
    /// Same as NodeSetPoolBehavior, except the new behavior's object must be a SourceBehavior or
    /// the cast throws before anything is written.
    /// </summary>
    public void visit(NodeSetSourceBehavior op) {
      MetaObject nodeNode = op.getN();
      BaseType.Value nodeValue = new BaseType.Path(nodeNode.getKey());
      Model.Node node = (Model.Node)nodeNode.getObject();

      MetaObject behaviorNode = op.getBehavior();
      BaseType.Value behaviorValue = new BaseType.Path(behaviorNode.getKey());
      Model.SourceBehavior behavior = (Model.SourceBehavior)behaviorNode.getObject();
      if (node.behavior != null) {
        op.setOldBehavior(node.behavior.getMetaObject());
      }
      else {
        op.setOldBehavior(null);
      }
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeBehaviorField,
                                                  behaviorValue));
    }

    /// <summary>
    /// Same pattern with a DrainBehavior. The previous behavior's meta-object is saved whatever its
    /// kind.
    /// </summary>
    public void visit(NodeSetDrainBehavior op) {
      MetaObject nodeNode = op.getN();
      BaseType.Value nodeValue = new BaseType.Path(nodeNode.getKey());
      Model.Node node = (Model.Node)nodeNode.getObject();

      MetaObject behaviorNode = op.getBehavior();
      BaseType.Value behaviorValue = new BaseType.Path(behaviorNode.getKey());
      Model.DrainBehavior behavior = (Model.DrainBehavior)behaviorNode.getObject();
      if (node.behavior != null) {
        op.setOldBehavior(node.behavior.getMetaObject());
      }
      else {
        op.setOldBehavior(null);
      }
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeBehaviorField,
                                                  behaviorValue));
    }

    /// <summary>
    /// Same pattern with a ConverterBehavior. Only the node's behavior field is written, and the
    /// behavior object is not changed.
    /// </summary>
    public void visit(NodeSetConverterBehavior op) {
      MetaObject nodeNode = op.getN();
      BaseType.Value nodeValue = new BaseType.Path(nodeNode.getKey());
      Model.Node node = (Model.Node)nodeNode.getObject();

      MetaObject behaviorNode = op.getBehavior();
      BaseType.Value behaviorValue = new BaseType.Path(behaviorNode.getKey());
      Model.ConverterBehavior behavior = (Model.ConverterBehavior)behaviorNode.getObject();
      if (node.behavior != null) {
        op.setOldBehavior(node.behavior.getMetaObject());
      }
      else {
        op.setOldBehavior(null);
      }
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeBehaviorField,
                                                  behaviorValue));
    }

    /// <summary>
    /// Encodes the current when value into OldWhen, then writes the EnumValue from op.getWhen().
    /// </summary>
    public void visit(NodeSetWhen op) {
      MetaObject nodeNode = op.getN();
      BaseType.Value nodeValue = new BaseType.Path(nodeNode.getKey());
      Model.Node node = (Model.Node)nodeNode.getObject();

      BaseType.EnumValue when = op.getWhen();
      op.setOldWhen(Runtime.Patcher.encode(node.when));
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeWhenField,
                                                  when));
    }

    /// <summary>
    /// Encodes the current act value into OldAct, then writes the EnumValue from op.getAct().
    /// </summary>
    public void visit(NodeSetAct op) {
      MetaObject nodeNode = op.getN();
      BaseType.Value nodeValue = new BaseType.Path(nodeNode.getKey());
      Model.Node node = (Model.Node)nodeNode.getObject();

      BaseType.EnumValue act = op.getAct();
      op.setOldAct(Runtime.Patcher.encode(node.act));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeActField,
                                                  act));
    }

    /// <summary>
    /// Encodes the current how value into OldHow, then writes the EnumValue from op.getHow().
    /// </summary>
    public void visit(NodeSetHow op) {
      MetaObject nodeNode = op.getN();
      BaseType.Value nodeValue = new BaseType.Path(nodeNode.getKey());
      Model.Node node = (Model.Node)nodeNode.getObject();

      BaseType.EnumValue how = op.getHow();
      op.setOldHow(Runtime.Patcher.encode(node.how));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeHowField,
                                                  how));
    }

    /// <summary>
    /// Encodes the current visible flag into OldVisible, then writes the BoolValue from op.
    /// </summary>
    public void visit(NodeSetVisible op) {
      MetaObject nodeNode = op.getN();
      BaseType.Value nodeValue = new BaseType.Path(nodeNode.getKey());
      Model.Node node = (Model.Node)nodeNode.getObject();

      BaseType.BoolValue visible = op.getVisible();
      op.setOldVisible(Runtime.Patcher.encode(node.visible));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)nodeValue,
                                                  NodeVisibleField,
                                                  visible));
    }

    /// <summary>
    /// These Add/Remove visits add nothing. Membership of a node's edge sets is changed only by the
    /// NodeActual* visits below.
    /// </summary>
    public void visit(NodeAddTrigger op) {

    }

    public void visit(NodeRemoveTrigger op) {

    }

    public void visit(NodeAddCondition op) {

    }

    public void visit(NodeRemoveCondition op) {

    }

    public void visit(NodeAddOutput op) {

    }

    public void visit(NodeRemoveOutput op) {

    }

    public void visit(NodeAddInput op) {

    }
   
    public void visit(NodeRemoveInput op) {

    }

    /// <summary>
    /// Adds to the node's input set, not to the node. The target Path is built from the key of the
    /// set object returned by node.getInput(), and the element is a Path to the edge from
    /// op.getF(). No old value is saved, and NodeActualRemoveInput queues the matching SetRemove.
    /// </summary>
    public void visit(NodeActualAddInput op) {
      MetaObject nodeMetaObject = op.getN();
      BaseType.Path nodeValue = new BaseType.Path(nodeMetaObject.getKey());
      Model.Node node = (Model.Node)nodeMetaObject.getObject();
      BaseType.Value inputValue = new BaseType.Path(node.getInput().getMetaObject().getKey());

      MetaObject edgeMetaObject = op.getF();
      BaseType.Value edgeValue = new BaseType.Path(edgeMetaObject.getKey());
      Model.Edge edge = (Model.Edge)edgeMetaObject.getObject();

      op.addOperation(new BaseOperation.SetAdd((BaseType.Path)inputValue,
                                               edgeValue));
    }

    /// <summary>
    /// Mirror of NodeActualAddInput. Queues a SetRemove of the edge path from op.getF() on the
    /// node's input set.
    /// </summary>
    public void visit(NodeActualRemoveInput op) {
      MetaObject nodeMetaObject = op.getN();
      BaseType.Path nodeValue = new BaseType.Path(nodeMetaObject.getKey());
      Model.Node node = (Model.Node)nodeMetaObject.getObject();
      BaseType.Value inputValue = new BaseType.Path(node.getInput().getMetaObject().getKey());

      MetaObject edgeMetaObject = op.getF();
      BaseType.Value edgeValue = new BaseType.Path(edgeMetaObject.getKey());
      Model.Edge edge = (Model.Edge)edgeMetaObject.getObject();

      op.addOperation(new BaseOperation.SetRemove((BaseType.Path)inputValue,
                                                  edgeValue));
    }

    /// <summary>
    /// Same shape as NodeActualAddInput, but targets the set from node.getOutput().
    /// </summary>
    public void visit(NodeActualAddOutput op) {
      MetaObject nodeMetaObject = op.getN();
      BaseType.Path nodeValue = new BaseType.Path(nodeMetaObject.getKey());
      Model.Node node = (Model.Node)nodeMetaObject.getObject();
      BaseType.Value outputValue = new BaseType.Path(node.getOutput().getMetaObject().getKey());

      MetaObject edgeMetaObject = op.getF();
      BaseType.Value edgeValue = new BaseType.Path(edgeMetaObject.getKey());
      Model.Edge edge = (Model.Edge)edgeMetaObject.getObject();

      op.addOperation(new BaseOperation.SetAdd((BaseType.Path)outputValue,
                                               edgeValue));
    }

    /// <summary>
    /// SetRemove of the edge path from op.getF() on the set from node.getOutput().
    /// </summary>
    public void visit(NodeActualRemoveOutput op) {
      MetaObject nodeMetaObject = op.getN();
      BaseType.Path nodeValue = new BaseType.Path(nodeMetaObject.getKey());
      Model.Node node = (Model.Node)nodeMetaObject.getObject();
      BaseType.Value outputValue = new BaseType.Path(node.getOutput().getMetaObject().getKey());

      MetaObject edgeMetaObject = op.getF();
      BaseType.Value edgeValue = new BaseType.Path(edgeMetaObject.getKey());
      Model.Edge edge = (Model.Edge)edgeMetaObject.getObject();

      op.addOperation(new BaseOperation.SetRemove((BaseType.Path)outputValue,
                                                  edgeValue));
    }

    /// <summary>
    /// Targets the set from node.getTriggers(). The edge here comes from op.getT() rather than
    /// op.getF().
    /// </summary>
    public void visit(NodeActualAddTrigger op) {
      MetaObject nodeMetaObject = op.getN();
      BaseType.Path nodeValue = new BaseType.Path(nodeMetaObject.getKey());
      Model.Node node = (Model.Node)nodeMetaObject.getObject();
      BaseType.Value triggerValue = new BaseType.Path(node.getTriggers().getMetaObject().getKey());

      MetaObject edgeMetaObject = op.getT();
      BaseType.Value edgeValue = new BaseType.Path(edgeMetaObject.getKey());
      Model.Edge edge = (Model.Edge)edgeMetaObject.getObject();

      op.addOperation(new BaseOperation.SetAdd((BaseType.Path)triggerValue,
                                               edgeValue));
    }

    /// <summary>
    /// SetRemove on the triggers set, with the edge path again taken from op.getT().
    /// </summary>
    public void visit(NodeActualRemoveTrigger op) {
      MetaObject nodeMetaObject = op.getN();
      BaseType.Path nodeValue = new BaseType.Path(nodeMetaObject.getKey());
      Model.Node node = (Model.Node)nodeMetaObject.getObject();
      BaseType.Value triggerValue = new BaseType.Path(node.getTriggers().getMetaObject().getKey());

      MetaObject edgeMetaObject = op.getT();
      BaseType.Value edgeValue = new BaseType.Path(edgeMetaObject.getKey());
      Model.Edge edge = (Model.Edge)edgeMetaObject.getObject();

      op.addOperation(new BaseOperation.SetRemove((BaseType.Path)triggerValue,
                                                  edgeValue));
    }



    /// <summary>
    /// Targets the set from node.getConditions(). Like the trigger visits, it takes the edge from
    /// op.getT().
    /// </summary>
    public void visit(NodeActualAddCondition op) {
      MetaObject nodeMetaObject = op.getN();
      BaseType.Path nodeValue = new BaseType.Path(nodeMetaObject.getKey());
      Model.Node node = (Model.Node)nodeMetaObject.getObject();
      BaseType.Value conditionValue = new BaseType.Path(node.getConditions().getMetaObject().getKey());

      MetaObject edgeMetaObject = op.getT();
      BaseType.Value edgeValue = new BaseType.Path(edgeMetaObject.getKey());
      Model.Edge edge = (Model.Edge)edgeMetaObject.getObject();

      op.addOperation(new BaseOperation.SetAdd((BaseType.Path)conditionValue,
                                               edgeValue));
    }

    /// <summary>
    /// SetRemove of the op.getT() edge path on the conditions set.
    /// </summary>
    public void visit(NodeActualRemoveCondition op) {
      MetaObject nodeMetaObject = op.getN();
      BaseType.Path nodeValue = new BaseType.Path(nodeMetaObject.getKey());
      Model.Node node = (Model.Node)nodeMetaObject.getObject();
      BaseType.Value conditionValue = new BaseType.Path(node.getConditions().getMetaObject().getKey());
      
      MetaObject edgeMetaObject = op.getT();
      BaseType.Value edgeValue = new BaseType.Path(edgeMetaObject.getKey());
      Model.Edge edge = (Model.Edge)edgeMetaObject.getObject();

      op.addOperation(new BaseOperation.SetRemove((BaseType.Path)conditionValue,
                                                  edgeValue));
    }

    /// <summary>
    /// The NodeBehavior visits from here to PoolBehaviorCreate add no primitives to op.
    /// </summary>
    public void visit(NodeBehaviorDelete op) {

    }

    public void visit(NodeBehaviorSetName op) {

    }

    public void visit(NodeBehaviorAddInput op) {

    }

    public void visit(NodeBehaviorRemoveInput op) {

    }

    public void visit(NodeBehaviorAddOutput op) {

    }

    public void visit(NodeBehaviorRemoveOutput op) {

    }

    public void visit(NodeBehaviorAddTrigger op) {

    }

    public void visit(NodeBehaviorRemoveTrigger op) {

    }

    public void visit(NodeBehaviorAddCondition op) {

    }

    public void visit(NodeBehaviorRemoveCondition op) {

    }

    /// <summary>
    /// Creates the pool, clears n and then sets it to a Path to the node from op.getN(), and starts
    /// at and max at 0. Every set follows the ObjectCreate it depends on.
    /// </summary>
    public void visit(PoolBehaviorCreate op) {
      BaseType.ID behaviorID = op.getB().getKey();
      BaseType.Value behaviorValue = new BaseType.Path(behaviorID);

      MetaObject targetNode = op.getN();
      BaseType.Value targetNodeValue = new BaseType.Path(targetNode.getKey());
      Model.Node target = (Model.Node)targetNode.getObject();

      op.addOperation(new BaseOperation.ObjectCreate(behaviorID,
                                                     PoolBehaviorType));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)behaviorValue,
                                                  PoolBehaviorNField,
                                                  BaseType.NullValue.Null));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)behaviorValue,
                                                  PoolBehaviorNField,
                                                  targetNodeValue));
      
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)behaviorValue,
                                                  PoolBehaviorAtField,
                                                  new BaseType.IntValue( 0 )));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)behaviorValue,
                                                  PoolBehaviorMaxField,
                                                  new BaseType.IntValue( 0 )));


    }

    /// <summary>
    /// Saves the current n, or null, on op. Then n is cleared, at and max are set back to 0, and
    /// the object is deleted after all three sets.
    /// </summary>
    public void visit(PoolBehaviorDelete op) {
      MetaObject behaviorNode = op.getB();
      BaseType.ID behaviorID = behaviorNode.getKey();
      BaseType.Value behaviorValue = new BaseType.Path(behaviorID);
      Model.PoolBehavior behavior = (Model.PoolBehavior)behaviorNode.getObject();
      
      if (behavior.n != null) {
        op.setOldN(behavior.n.getMetaObject());
      }
      else {
        op.setOldN(null);
      }

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)behaviorValue,
                                                  PoolBehaviorNField,
                                                  BaseType.NullValue.Null));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)behaviorValue,
                                                  PoolBehaviorAtField,
                                                  new BaseType.IntValue( 0 )));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)behaviorValue,
                                                  PoolBehaviorMaxField,
                                                  new BaseType.IntValue( 0 )));

      op.addOperation(new BaseOperation.ObjectDelete(behaviorID,
                                                     PoolBehaviorType));

    }
    
    /// <summary>
    /// Adds nothing to op.
    /// </summary>
    public void visit(PoolBehaviorSetName op) {

    }

    /// <summary>
    /// Encodes the current at, then writes op.getAt() as given, with no check against max. For
    /// example, with at 3 and op value 5, OldAt holds the encoded 3 and at becomes 5.
    /// </summary>
    public void visit(PoolBehaviorSetAt op) {
      MetaObject behaviorNode = op.getB();
      BaseType.Value behaviorValue = new BaseType.Path(behaviorNode.getKey());
      Model.PoolBehavior behavior = (Model.PoolBehavior)behaviorNode.getObject();

      BaseType.IntValue at = op.getAt();
      op.setOldAt(Runtime.Patcher.encode(behavior.at));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)behaviorValue,
                                                  PoolBehaviorAtField,
                                                  at));
      
    }

    /// <summary>
    /// Encodes the current max, then writes op.getMax() as given. at is not compared against the
    /// new value or adjusted.
    /// </summary>
    public void visit(PoolBehaviorSetMax op) {

      MetaObject behaviorNode = op.getB();
      BaseType.Value behaviorValue = new BaseType.Path(behaviorNode.getKey());
      Model.PoolBehavior behavior = (Model.PoolBehavior)behaviorNode.getObject();

      BaseType.IntValue max = op.getMax();
      op.setOldMax(Runtime.Patcher.encode(behavior.max));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)behaviorValue,
                                                  PoolBehaviorMaxField,
                                                  max));

    }

    /// <summary>
    /// The PoolBehavior edge-list visits add no primitives.
    /// </summary>
    public void visit(PoolBehaviorAddInput op) {

    }

    public void visit(PoolBehaviorRemoveInput op) {

    }

    public void visit(PoolBehaviorAddOutput op) {

    }

    public void visit(PoolBehaviorRemoveOutput op) {

    }

    public void visit(PoolBehaviorAddTrigger op) {

    }

    public void visit(PoolBehaviorRemoveTrigger op) {

    }

    public void visit(PoolBehaviorAddCondition op) {

    }

    public void visit(PoolBehaviorRemoveCondition op) {

    }

    /// <summary>
    /// Creates the program and its three collections. Keys for the elements List and the engines
    /// and HUD Sets come from the patcher before anything is queued. The program is created first,
    /// and each collection is created just before the ObjectSet that links it. No other program
    /// field is written.
    /// </summary>
    public void visit(ProgramCreate op) {
      BaseType.ID programID = op.getP().getKey();
      BaseType.Value programValue = new BaseType.Path(programID);

      BaseType.ID elementsID = ((BaseType.IMetaObject)patcher.createMetaObject<BaseType.List<Model.Element>>()).getKey();
      BaseType.Value elementsValue = new BaseType.Path(elementsID);

      BaseType.ID enginesID = ((BaseType.IMetaObject)patcher.createMetaObject<BaseType.Set<State.MMEngine>>()).getKey();
      BaseType.Value enginesValue = new BaseType.Path(enginesID);

      BaseType.ID hudsID = ((BaseType.IMetaObject)patcher.createMetaObject<BaseType.Set<GameModel.HUD>>()).getKey();
      BaseType.Value hudsValue = new BaseType.Path(hudsID);

      op.addOperation(new BaseOperation.ObjectCreate(programID,
                                                     ProgramType));

      op.addOperation(new BaseOperation.ObjectCreate(elementsID,
                                                     ProgramElementsType));
      
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)programValue,
                                                  ProgramElementsField,
                                                  elementsValue));

      op.addOperation(new BaseOperation.ObjectCreate(enginesID,
                                                     ProgramEnginesType));
      
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)programValue,
                                                  ProgramEnginesField,
                                                  enginesValue));

      op.addOperation(new BaseOperation.ObjectCreate(hudsID,
                                                     ProgramHudsType));

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)programValue,
                                                  ProgramHudsField,
                                                  hudsValue));

    }

    /// <summary>
    /// Deletes the engines, elements and HUD collections by the keys read from the program, then
    /// the program itself. Unlike NodeDelete, it resets no fields and saves no old values on op.
    /// </summary>
    public void visit(ProgramDelete op) {
      MetaObject programNode = op.getP();
      BaseType.ID programID = programNode.getKey();
      BaseType.Value programValue = new BaseType.Path(programID);
      Model.Program program = (Model.Program)programNode.getObject();

      // getElements, getEngines and getHuds are dereferenced directly. A program missing any
      // collection throws NullReferenceException here, before any primitive is added.
      BaseType.ID elementsID = program.getElements().getMetaObject().getKey();
      BaseType.Value elementsValue = new BaseType.Path(elementsID);

      BaseType.ID enginesID = program.getEngines().getMetaObject().getKey();
      BaseType.Value enginesValue = new BaseType.Path(enginesID);

      BaseType.ID hudsID = program.getHuds().getMetaObject().getKey();
      BaseType.Value hudsValue = new BaseType.Path(hudsID);

      op.addOperation(new BaseOperation.ObjectDelete(enginesID,
                                                     ProgramEnginesType));

      op.addOperation(new BaseOperation.ObjectDelete(elementsID,
                                                     ProgramElementsType));

      op.addOperation(new BaseOperation.ObjectDelete(hudsID,
                                                     ProgramHudsType));

      op.addOperation(new BaseOperation.ObjectDelete(programID,
                                                     ProgramType));

    }

    /// <summary>
    /// Position-less element add and remove add nothing. Changes to the elements list come from the
    /// *At visits below.
    /// </summary>
    public void visit(ProgramAddElement op) {

    }

    public void visit(ProgramRemoveElement op) {

    }

    /// <summary>
    /// Inserts a Path to the element from op.getE() into the program's elements list at
    /// op.getPos(). The list is addressed by its own key, not the program's. The position is passed
    /// through without a range check.
    /// </summary>
    public void visit(ProgramInsertElementAt op) {
      MetaObject programNode = op.getP();
      BaseType.Value programValue = new BaseType.Path(programNode.getKey());
      Model.Program program = (Model.Program)programNode.getObject();

      BaseType.Value elementsValue = new BaseType.Path(program.getElements().getMetaObject().getKey());
      
      MetaObject elementNode = op.getE();
      BaseType.Value elementValue = new BaseType.Path(elementNode.getKey());
      Model.Element element = (Model.Element)elementNode.getObject();
      
      BaseType.IntValue position = op.getPos();
      
      op.addOperation(new BaseOperation.ListInsert((BaseType.Path)elementsValue,
                                                   position,
                                                   elementValue));


    }

    /// <summary>
    /// The position alone identifies what is removed. The element at that position is not read or
    /// saved on op.
    /// </summary>
    public void visit(ProgramRemoveElementAt op) {
      MetaObject programNode = op.getP();
      BaseType.Value programValue = new BaseType.Path(programNode.getKey());
      Model.Program program = (Model.Program)programNode.getObject();

      BaseType.Value elementsValue = new BaseType.Path(program.getElements().getMetaObject().getKey());
      
      BaseType.IntValue position = op.getPos();
      
      op.addOperation(new BaseOperation.ListRemove((BaseType.Path)elementsValue,
                                                   position));

    }

    /// <summary>
    /// SetAdd of a Path to the MMEngine from op.getE() into the set returned by
    /// program.getEngines().
    /// </summary>
    public void visit(ProgramAddEngine op) {
      MetaObject programNode = op.getP();
      BaseType.Value programValue = new BaseType.Path(programNode.getKey());
      Model.Program program = (Model.Program)programNode.getObject();

      BaseType.Value enginesValue = new BaseType.Path(program.getEngines().getMetaObject().getKey());
      
      MetaObject engineNode = op.getE();
      BaseType.Value engineValue = new BaseType.Path(engineNode.getKey());
      State.MMEngine engine = (State.MMEngine)engineNode.getObject();

      op.addOperation(new BaseOperation.SetAdd((BaseType.Path)enginesValue,
                                               engineValue));

    }

    /// <summary>
    /// Mirror of ProgramAddEngine. Queues a SetRemove of the engine path from the engines set.
    /// </summary>
    public void visit(ProgramRemoveEngine op) {
      MetaObject programNode = op.getP();
      BaseType.Value programValue = new BaseType.Path(programNode.getKey());
      Model.Program program = (Model.Program)programNode.getObject();

      BaseType.Value enginesValue = new BaseType.Path(program.getEngines().getMetaObject().getKey());
      
      MetaObject engineNode = op.getE();
      BaseType.Value engineValue = new BaseType.Path(engineNode.getKey());
      State.MMEngine engine = (State.MMEngine)engineNode.getObject();

      op.addOperation(new BaseOperation.SetRemove((BaseType.Path)enginesValue,
                                                  engineValue));
    }

    /// <summary>
    /// SetAdd of a Path to the HUD from op.getHud() into the set returned by program.getHuds().
    /// </summary>
    public void visit(ProgramAddHUD op) {
      MetaObject programNode = op.getP();
      BaseType.Value programValue = new BaseType.Path(programNode.getKey());
      Model.Program program = (Model.Program)programNode.getObject();

      BaseType.Value hudsValue = new BaseType.Path(program.getHuds().getMetaObject().getKey());
      
      MetaObject hudNode = op.getHud();
      BaseType.Value hudValue = new BaseType.Path(hudNode.getKey());
      GameModel.HUD hud = (GameModel.HUD)hudNode.getObject();

      op.addOperation(new BaseOperation.SetAdd((BaseType.Path)hudsValue,
                                               hudValue));
    }

    /// <summary>
    /// Mirror of ProgramAddHUD. Queues a SetRemove on the program's HUD set.
    /// </summary>
    public void visit(ProgramRemoveHUD op) {
      MetaObject programNode = op.getP();
      BaseType.Value programValue = new BaseType.Path(programNode.getKey());
      Model.Program program = (Model.Program)programNode.getObject();

      BaseType.Value hudsValue = new BaseType.Path(program.getHuds().getMetaObject().getKey());
      
      MetaObject hudNode = op.getHud();
      BaseType.Value hudValue = new BaseType.Path(hudNode.getKey());
      GameModel.HUD hud = (GameModel.HUD)hudNode.getObject();

      op.addOperation(new BaseOperation.SetRemove((BaseType.Path)hudsValue,
                                                  hudValue));
    }
    
    /// <summary>
    /// Same two-step shape as DrainBehaviorCreate: ObjectCreate of a SourceBehavior, then n set to
    /// a Path to the node from op.getN().
    /// </summary>
    public void visit(SourceBehaviorCreate op) {
      BaseType.ID behaviorID = op.getB().getKey();
      BaseType.Value behaviorValue = new BaseType.Path(behaviorID);

      MetaObject targetNode = op.getN();
      BaseType.Value targetNodeValue = new BaseType.Path(targetNode.getKey());
      Model.Node target = (Model.Node)targetNode.getObject();

      op.addOperation(new BaseOperation.ObjectCreate(behaviorID,
                                                     SourceBehaviorType));
      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)behaviorValue,
                                                  SourceBehaviorNField,
                                                  targetNodeValue));

    }

    /// <summary>
    /// Saves the current n, or null, clears it, and deletes the behavior last.
    /// </summary>
    public void visit(SourceBehaviorDelete op) {
      MetaObject behaviorNode = op.getB();
      BaseType.ID behaviorID = behaviorNode.getKey();
      BaseType.Value behaviorValue = new BaseType.Path(behaviorID);
      Model.SourceBehavior behavior = (Model.SourceBehavior)behaviorNode.getObject();
      if (behavior.n != null) {
        op.setOldN(behavior.n.getMetaObject());
      }
      else {
        op.setOldN(null);
      }

      op.addOperation(new BaseOperation.ObjectSet((BaseType.Path)behaviorValue,
                                                  SourceBehaviorNField,
                                                  BaseType.NullValue.Null));

      op.addOperation(new BaseOperation.ObjectDelete(behaviorID,
                                                     SourceBehaviorType));

    }

    /// <summary>
    /// The remaining SourceBehavior visits add nothing to op.
    /// </summary>
    public void visit(SourceBehaviorSetName op) {

    }

    public void visit(SourceBehaviorAddInput op) {

    }

    public void visit(SourceBehaviorRemoveInput op) {

    }

    public void visit(SourceBehaviorAddOutput op) {

    }

    public void visit(SourceBehaviorRemoveOutput op) {

    }

    public void visit(SourceBehaviorAddTrigger op) {

    }

    public void visit(SourceBehaviorRemoveTrigger op) {

    }

    public void visit(SourceBehaviorAddCondition op) {

    }

    public void visit(SourceBehaviorRemoveCondition op) {

    }
  }
}
