/*
 * Turns expression-model edit operations into generic object-model operations. generate dispatches
 * any event that is an IOperation back to the matching visit overload, and each overload appends
 * its output to that same operation with addOperation. Create visits emit an ObjectCreate tagged
 * with the type name, followed by ObjectSet calls for the fields. Delete visits that have fields
 * first save the current field values on the operation through setOld*, then reset the fields. The
 * static fields cache the type-name strings and field identifiers, and all instances share them.
 */
using System;
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.Runtime;
using Delta.Model.QualifiedName;
using Delta.Model.BaseOperation;
using Delta.LiveMM.Expression.Model;
using Delta.LiveMM.Expression.Operation;

namespace Delta.LiveMM.Expression.Runtime {

	public class Generator : IGenerator, LiveMM.Expression.Operation.IVisitor {

		/// <summary>
		/// Type tags come from Type.ToString(), which is the namespace-qualified class name, so
		/// moving or renaming a model class changes the tag that ObjectCreate and ObjectDelete
		/// emit.
		/// </summary>
		private readonly static Type AllExpObjectType = typeof(AllExp);
		private readonly static StringValue AllExpType = new StringValue(AllExpObjectType.ToString());

		private readonly static Type BinExpObjectType = typeof(BinExp);
		private readonly static StringValue BinExpType = new StringValue(BinExpObjectType.ToString());

		/// <summary>
		/// Both lhs and rhs are typed as the base Exp, so any expression subtype can fill either
		/// side.
		/// </summary>
		private readonly static Type BinExpLhsObjectType = typeof(Exp);
		private readonly static StringValue BinExpLhsType = new StringValue(BinExpLhsObjectType.ToString());
		/// <summary>
		/// Field identifiers are string literals, so they are not checked against BinExp's lhs, rhs
		/// and opr members at compile time.
		/// </summary>
		private readonly static Field BinExpLhsField = new Field("lhs");

		private readonly static Type BinExpRhsObjectType = typeof(Exp);
		private readonly static StringValue BinExpRhsType = new StringValue(BinExpRhsObjectType.ToString());
		private readonly static Field BinExpRhsField = new Field("rhs");

		private readonly static Type BinExpOprObjectType = typeof(Operator);
		private readonly static StringValue BinExpOprType = new StringValue(BinExpOprObjectType.ToString());
		private readonly static Field BinExpOprField = new Field("opr");

		private readonly static Type BoolExpObjectType = typeof(BoolExp);
		private readonly static StringValue BoolExpType = new StringValue(BoolExpObjectType.ToString());

		/// <summary>
		/// The val fields of BoolExp and IntExp carry CLR primitive type names, Boolean and Int32.
		/// </summary>
		private readonly static Type BoolExpValObjectType = typeof(Boolean);
		private readonly static StringValue BoolExpValType = new StringValue(BoolExpValObjectType.ToString());
		private readonly static Field BoolExpValField = new Field("val");
	
		private readonly static Type ExpObjectType = typeof(Exp);
		private readonly static StringValue ExpType = new StringValue(ExpObjectType.ToString());
		
		private readonly static Type ExpMetaObjectObjectType = typeof(IMetaObject);
		private readonly static StringValue ExpMetaObjectType = new StringValue(ExpMetaObjectObjectType.ToString());
		private readonly static Field ExpMetaObjectField = new Field("metaObject");

		private readonly static Type VarExpObjectType = typeof(VarExp);
		private readonly static StringValue VarExpType = new StringValue(VarExpObjectType.ToString());
		
		/// <summary>
		/// The identifier field is named name and is used for VarExp's name in both create and
		/// delete.
		/// </summary>
		private readonly static Type IdentifierNameObjectType = typeof(String);
		private readonly static StringValue IdentifierNameType = new StringValue(IdentifierNameObjectType.ToString());
		private readonly static Field IdentifierNameField = new Field("name");

		private readonly static Type IntExpObjectType = typeof(IntExp);
		private readonly static StringValue IntExpType = new StringValue(IntExpObjectType.ToString());

		private readonly static Type IntExpValObjectType = typeof(Int32);
		private readonly static StringValue IntExpValType = new StringValue(IntExpValObjectType.ToString());
		private readonly static Field IntExpValField = new Field("val");

		private readonly static Type OverrideExpObjectType = typeof(OverrideExp);
		private readonly static StringValue OverrideExpType = new StringValue(OverrideExpObjectType.ToString());

		private readonly static Type OverrideExpExpObjectType = typeof(Exp);
		private readonly static StringValue OverrideExpExpType = new StringValue(OverrideExpExpObjectType.ToString());
		private readonly static Field OverrideExpExpField = new Field("exp");

		private readonly static Type UnExpObjectType = typeof(UnExp);
		private readonly static StringValue UnExpType = new StringValue(UnExpObjectType.ToString());

		private readonly static Type UnExpOprObjectType = typeof(Operator);
		private readonly static StringValue UnExpOprType = new StringValue(UnExpOprObjectType.ToString());
		private readonly static Field UnExpOprField = new Field("opr");

		private readonly static Type UnExpExpObjectType = typeof(Exp);
		private readonly static StringValue UnExpExpType = new StringValue(UnExpExpObjectType.ToString());
		private readonly static Field UnExpExpField = new Field("exp");

		private readonly static Type ValExpObjectType = typeof(ValExp);
		private readonly static StringValue ValExpType = new StringValue(ValExpObjectType.ToString());

		private readonly Patcher patcher;

		public Generator(Patcher patcher) {
			this.patcher = patcher;
		}

		/// <summary>
		/// Events that are not IOperation produce no output. For an operation, accept(this) picks
		/// the visit overload by its runtime type.
		/// </summary>
		public void generate(Event evt) {
			if(evt is IOperation) {
				((IOperation) evt).accept(this);
			}
		}

		public void visit(AllExpCreate op) {
   			ID id = op.getE().getKey();
   			Path path = new Path(id);
   	
   			// AllExp creation emits a single ObjectCreate and no field sets.
   			op.addOperation(new ObjectCreate(id, AllExpType));
   		}

		public void visit(AllExpDelete op) {
   			IMetaObject e = op.getE();
   			ID id = e.getKey();
   			Path path = new Path(id);
   			AllExp exp = (AllExp) e.getObject();
   	
   			// AllExp deletion emits only the ObjectDelete and records no old values.
   			op.addOperation(new ObjectDelete(id, AllExpType));
   		}

		public void visit(BinExpCreate op) {
   			ID id = op.getE().getKey();
   			Value path = new Path(id);
   	
   			IMetaObject lhs = op.getLhs();
   			// A child is stored as a Path built from its key. The set therefore refers to the
   			// child object rather than embedding it.
   			Value lhsValue = new Path(lhs.getKey());
   			Exp lhsExp = (Exp) lhs.getObject();
   	
   			EnumValue opr = op.getOpr();
   	
   			IMetaObject rhs = op.getRhs();
   			Value rhsValue = new Path(rhs.getKey());
   			Exp rhsExp = (Exp) rhs.getObject();
   	
   			// ObjectCreate is emitted before the sets that address the same path, and the fields
   			// follow in the order lhs, opr, rhs.
   			op.addOperation(new ObjectCreate(id, BinExpType));
   			op.addOperation(new ObjectSet((Path) path, BinExpLhsField, lhsValue));
   			op.addOperation(new ObjectSet((Path) path, BinExpOprField, opr));
   			op.addOperation(new ObjectSet((Path) path, BinExpRhsField, rhsValue));
		}

		public void visit(BinExpDelete op) {
   			IMetaObject e = op.getE();
   			Value path = new Path(e.getKey());
   			BinExp exp = (BinExp) e.getObject();
   	
   			// A missing child is recorded as a null old value instead of calling getMetaObject on
   			// null.
   			if(exp.lhs != null) {
   				op.setOldLhs(exp.lhs.getMetaObject());
   			} else {
   				op.setOldLhs(null);
   			}
   			// The operator is encoded without a null test, unlike the two child expressions.
   			op.setOldOpr(Patcher.encode(exp.opr));
   			if(exp.rhs != null) {
   				op.setOldRhs(exp.rhs.getMetaObject());
   			} else {
   				op.setOldRhs(null);
   			}
   	
   			// Only the fields are reset: lhs and rhs become Null and opr becomes Operator.Error.
   			// No ObjectDelete is appended for the BinExp itself.
   			op.addOperation(new ObjectSet((Path) path, BinExpLhsField, NullValue.Null));
   			op.addOperation(new ObjectSet((Path) path, BinExpRhsField, NullValue.Null));
   			op.addOperation(new ObjectSet((Path) path, BinExpOprField, new EnumValue(Operator.Error)));
		}

		public void visit(BoolExpCreate op) {
   			ID id = op.getE().getKey();
   			Value path = new Path(id);
   			BoolValue val = op.getVal();
   	
   			op.addOperation(new ObjectCreate(id, BoolExpType));
   			op.addOperation(new ObjectSet((Path) path, BoolExpValField, val));
		}

		public void visit(BoolExpDelete op) {
   			IMetaObject e = op.getE();
   			ID id = e.getKey();
   			Value path = new Path(id);
   			BoolExp exp = (BoolExp) e.getObject();
   	
   			// The old value is captured from the live object before the reset below overwrites it.
   			op.setOldVal(Patcher.encode(exp.val));
   	
   			// The field is reset to false before the object is deleted, so the fields are cleared
   			// ahead of removal.
   			op.addOperation(new ObjectSet((Path) path, BoolExpValField, new BoolValue(false)));
   			op.addOperation(new ObjectDelete(id, BoolExpType));
		}

		/// <summary>
		/// ExpDelete appends no operations.
		/// </summary>
		public void visit(ExpDelete op) {
		}

		public void visit(VarExpCreate op) {
   			// VarExp operations expose their subject through getI rather than getE.
   			ID id = op.getI().getKey();
   			Value path = new Path(id);
   			StringValue name = op.getName();
   	
   			op.addOperation(new ObjectCreate(id, VarExpType));
   			op.addOperation(new ObjectSet((Path) path, IdentifierNameField, name));
   		}

		public void visit(VarExpDelete op) {
   			IMetaObject e = op.getI();
   			ID id = e.getKey();
   			Value path = new Path(id);
   			VarExp exp = (VarExp) e.getObject();
   	
   			op.setOldName(Patcher.encode(exp.name));
   	
   			// The name is cleared to Null and the object is then deleted, following the same
   			// clear-then-delete order as BoolExp and IntExp.
   			op.addOperation(new ObjectSet((Path) path, IdentifierNameField, NullValue.Null));
   			op.addOperation(new ObjectDelete(id, VarExpType));
   		}

		public void visit(IntExpCreate op) {
   			ID id = op.getE().getKey();
   			Value path = new Path(id);
   			IntValue val = op.getVal();
   	
   			op.addOperation(new ObjectCreate(id, IntExpType));
   			op.addOperation(new ObjectSet((Path) path, IntExpValField, val));
		}

		public void visit(IntExpDelete op) {
   			IMetaObject e = op.getE();
   			ID id = e.getKey();
   			Value path = new Path(id);
   			IntExp exp = (IntExp) e.getObject();
   	
   			op.setOldVal(Patcher.encode(exp.val));
   			
   			// The value is reset to 0 before the ObjectDelete.
   			op.addOperation(new ObjectSet((Path) path, IntExpValField, new IntValue(0)));
   			op.addOperation(new ObjectDelete(id, IntExpType));
		}

		public void visit(OverrideExpCreate op) {
   			ID id = op.getE().getKey();
   			Value path = new Path(id);
   	
   			IMetaObject exp = op.getExp();
   			// The wrapped expression is stored by reference through its key path.
   			Value expValue = new Path(exp.getKey());
   			Exp expExp = (Exp) exp.getObject();
   	
   			op.addOperation(new ObjectCreate(id, OverrideExpType));
   			op.addOperation(new ObjectSet((Path) path, OverrideExpExpField, expValue));
		}

		public void visit(OverrideExpDelete op) {
   			IMetaObject e = op.getE();
   			Value path = new Path(e.getKey());
   			OverrideExp exp = (OverrideExp) e.getObject();
   	
   			// As in BinExpDelete, a null child is recorded as null.
   			if(exp.exp != null) {
   				op.setOldExp(exp.exp.getMetaObject());
   			} else {
   				op.setOldExp(null);
   			}
   	
   			// Only the exp field is cleared, and no ObjectDelete is emitted.
   			op.addOperation(new ObjectSet((Path) path, OverrideExpExpField, NullValue.Null));
		}

		public void visit(UnExpCreate op) {
   			ID id = op.getE().getKey();
   			Value path = new Path(id);
   	
   			EnumValue opr = op.getOpr();
   	
   			IMetaObject exp = op.getExp();
   			Value expValue = new Path(exp.getKey());
   			Exp expExp = (Exp) exp.getObject();
   	
   			op.addOperation(new ObjectCreate(id, UnExpType));
   			// The operator is set before the operand.
   			op.addOperation(new ObjectSet((Path) path, UnExpOprField, opr));
   			op.addOperation(new ObjectSet((Path) path, UnExpExpField, expValue));
   		}

		public void visit(UnExpDelete op) {
   			IMetaObject e = op.getE();
   			Value path = new Path(e.getKey());
   			UnExp exp = (UnExp) e.getObject();
   	
   			// The old operator and operand are saved. The operand is then set to Null and the
   			// operator to Operator.Error.
   			op.setOldOpr(Patcher.encode(exp.opr));
   			if(exp.exp != null) {
   				op.setOldExp(exp.exp.getMetaObject());
   			} else {
   				op.setOldExp(null);
   			}
   	
   			op.addOperation(new ObjectSet((Path) path, UnExpExpField, NullValue.Null));
   			op.addOperation(new ObjectSet((Path) path, UnExpOprField, new EnumValue(Operator.Error)));
		}

		/// <summary>
		/// ValExpDelete appends no operations.
		/// </summary>
		public void visit(ValExpDelete op) {
		}
	}

}
