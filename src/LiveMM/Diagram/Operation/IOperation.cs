/*
 * Double dispatch for diagram edits: each operation implements accept, and the visitor it receives
 * declares one visit overload per operation type. Handlers are therefore chosen by overload rather
 * than by type tests. IVisitor is declared partial, so further overloads may be declared in other
 * parts of the same interface. The overloads are grouped by target: converter behaviours, edges,
 * generic element deletion, nodes, generic node behaviours, pools, programs and sources. A class
 * implementing the visitor must supply every overload, so adding an operation type means adding
 * its overload here and in every implementation.
 */
using Delta.Model.BaseOperation;

namespace Delta.LiveMM.Diagram.Operation
{
    public interface IOperation
    {
        void accept(IVisitor visitor);
    }
    
    public partial interface IVisitor
    {
        /// <summary>
        /// Converter behaviours have create and delete, InitEdges and DeinitEdges, add and remove
        /// of inputs, outputs and conditions, and AddTrigger.
        /// </summary>
        void visit(ConverterBehaviorCreate op);        
        void visit(ConverterBehaviorDelete op);
        void visit(ConverterBehaviorInitEdges op);
        void visit(ConverterBehaviorDeinitEdges op);        
        void visit(ConverterBehaviorAddInput op);
        void visit(ConverterBehaviorAddOutput op);
        void visit(ConverterBehaviorAddTrigger op);
        void visit(ConverterBehaviorRemoveInput op);
        void visit(ConverterBehaviorRemoveOutput op);
        void visit(ConverterBehaviorAddCondition op);
        void visit(ConverterBehaviorRemoveCondition op);
        
        /// <summary>
        /// Edge operations set visibility and location and record the result of checking the edge.
        /// The three result operations mirror the EdgeListener callbacks onTypeSuccess,
        /// onSyntaxError and onTypeError.
        /// </summary>
        void visit(EdgeSetVisible op);
        void visit(EdgeUpdateLocation op);
        void visit(EdgeTypeSuccess op);
        void visit(EdgeSyntaxError op);
        void visit(EdgeTypeError op);
        
        void visit(ElementDelete op);
        
        void visit(NodeCreate op);
        void visit(NodeDelete op);
        void visit(NodeBecomePool op);        
        void visit(NodeBecomeSource op);
        void visit(NodeBecomeDrain op);
        void visit(NodeBecomeConverter op);
        /// <summary>
        /// NodeActualSetName and NodeSetName are separate operation types, so a visitor handles
        /// each on its own.
        /// </summary>
        void visit(NodeActualSetName op);
        void visit(NodeSetName op);
        void visit(NodeSetNodeType op);
        void visit(NodeSetLocation op);
        void visit(NodeSetPoolBehavior op);
        void visit(NodeSetSourceBehavior op);        
        void visit(NodeSetDrainBehavior op);      
        void visit(NodeSetConverterBehavior op);
        void visit(NodeSetWhen op);
        void visit(NodeSetAct op);
        void visit(NodeSetHow op);
        void visit(NodeSetVisible op);
        void visit(NodeAddTrigger op);
        void visit(NodeRemoveTrigger op);
        void visit(NodeAddCondition op);
        void visit(NodeRemoveCondition op);
        void visit(NodeAddOutput op);
        void visit(NodeRemoveOutput op);
        void visit(NodeAddInput op);
        void visit(NodeRemoveInput op);

        /// <summary>
        /// The Actual group has one counterpart for each of the eight add and remove operations
        /// above, covering inputs, outputs, triggers and conditions.
        /// </summary>
        void visit(NodeActualAddInput op);
        void visit(NodeActualRemoveInput op);
        void visit(NodeActualAddOutput op);
        void visit(NodeActualRemoveOutput op);
        void visit(NodeActualAddTrigger op);
        void visit(NodeActualRemoveTrigger op);
        void visit(NodeActualAddCondition op);
        void visit(NodeActualRemoveCondition op);
        
        /// <summary>
        /// These generic behaviour operations are repeated per kind below, with the same add and
        /// remove set for pools and sources.
        /// </summary>
        void visit(NodeBehaviorDelete op);        
        void visit(NodeBehaviorSetName op);
        void visit(NodeBehaviorAddInput op);
        void visit(NodeBehaviorRemoveInput op);
        void visit(NodeBehaviorAddOutput op);
        void visit(NodeBehaviorRemoveOutput op);
        void visit(NodeBehaviorAddTrigger op);
        void visit(NodeBehaviorRemoveTrigger op);
        void visit(NodeBehaviorAddCondition op);
        void visit(NodeBehaviorRemoveCondition op);

        void visit(PoolBehaviorCreate op);
        void visit(PoolBehaviorDelete op);
        void visit(PoolBehaviorSetName op);        
        /// <summary>
        /// Only pools have SetAt and SetMax, which correspond to the onSetAt and onSetMax callbacks
        /// of NodeListener.
        /// </summary>
        void visit(PoolBehaviorSetAt op);
        void visit(PoolBehaviorSetMax op);
        void visit(PoolBehaviorAddInput op);
        void visit(PoolBehaviorRemoveInput op);
        void visit(PoolBehaviorAddOutput op);
        void visit(PoolBehaviorRemoveOutput op);
        void visit(PoolBehaviorAddTrigger op);
        void visit(PoolBehaviorRemoveTrigger op);
        void visit(PoolBehaviorAddCondition op);
        void visit(PoolBehaviorRemoveCondition op);
        
        void visit(ProgramCreate op);
        void visit(ProgramDelete op);
        /// <summary>
        /// Program elements can be changed by value (Add, Remove) or by position (InsertElementAt,
        /// RemoveElementAt). Engines and HUDs have their own add and remove.
        /// </summary>
        void visit(ProgramAddElement op);
        void visit(ProgramRemoveElement op);
        void visit(ProgramInsertElementAt op);
        void visit(ProgramRemoveElementAt op);
        void visit(ProgramAddEngine op);
        void visit(ProgramRemoveEngine op);
        void visit(ProgramAddHUD op);
        void visit(ProgramRemoveHUD op);
        
        void visit(SourceBehaviorCreate op);
        void visit(SourceBehaviorDelete op);
        void visit(SourceBehaviorSetName op);
        void visit(SourceBehaviorAddInput op);
        void visit(SourceBehaviorRemoveInput op);
        void visit(SourceBehaviorAddOutput op);
        void visit(SourceBehaviorRemoveOutput op);
        void visit(SourceBehaviorAddTrigger op);
        void visit(SourceBehaviorRemoveTrigger op);
        void visit(SourceBehaviorAddCondition op);
        void visit(SourceBehaviorRemoveCondition op);
    }
}
