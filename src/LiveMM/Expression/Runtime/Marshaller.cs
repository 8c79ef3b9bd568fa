/*
 * Walks an expression model tree and gives every visited node a fresh meta object from the shared
 * Patcher, linking the two both ways with setMetaObject and bind. Parents are bound before their
 * children. BinExp descends into lhs and then rhs, OverrideExp and UnExp descend into exp, and the
 * AllExp, boolean, variable and integer nodes end the walk.
 */
using System;
using Delta.Runtime;

using Model = Delta.LiveMM.Expression.Model;

namespace Delta.LiveMM.Expression.Runtime
{
    public class Marshaller: Model.IVisitor
	{
		private Patcher patcher;

        public Marshaller(Patcher patcher)
		{
            this.patcher = patcher;
        }
		
        public Boolean marshal(Model.INode node)
		{	
            node.accept(this);
			// True is returned whatever the tree held; a failure would surface only as an
			// exception from the walk.
			return true;
		}
		
        public void visit(Model.AllExp node)
        {		
	        var metaObject = this.patcher.createMetaObject<Model.AllExp>();
	        node.setMetaObject(metaObject);
	        // Both links are set before any recursion, so the walk is pre-order.
	        metaObject.bind(node);
        }

        public void visit(Model.BinExp node)
        {
	        var metaObject = this.patcher.createMetaObject<Model.BinExp>();
	        node.setMetaObject(metaObject);
	        metaObject.bind(node);
	        // Operands are required here: a null child makes accept throw a
	        // NullReferenceException.
	        node.getLhs().accept(this);
	        node.getRhs().accept(this);
        }

        public void visit(Model.BoolExp node)
        {
	        var metaObject = this.patcher.createMetaObject<Model.BoolExp>();
	        node.setMetaObject(metaObject);
	        metaObject.bind(node);
        }

        public void visit(Model.VarExp node)
        {
	        var metaObject = this.patcher.createMetaObject<Model.VarExp>();
	        node.setMetaObject(metaObject);
	        metaObject.bind(node);
        }

        public void visit(Model.IntExp node)
        {
	        var metaObject = this.patcher.createMetaObject<Model.IntExp>();
	        node.setMetaObject(metaObject);
	        metaObject.bind(node);
        }

        public void visit(Model.OverrideExp node)
        {
	        var metaObject = this.patcher.createMetaObject<Model.OverrideExp>();
	        node.setMetaObject(metaObject);
	        metaObject.bind(node);
	        node.getExp().accept(this);
        }

        public void visit(Model.UnExp node)
        {
	        var metaObject = this.patcher.createMetaObject<Model.UnExp>();
	        node.setMetaObject(metaObject);
	        metaObject.bind(node);
	        node.getExp().accept(this);
        }
    }
}
