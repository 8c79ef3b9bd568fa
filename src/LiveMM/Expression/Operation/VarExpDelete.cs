/*
 * Records the deletion of a VarExp node by its meta-object and name. oldName starts null, and only
 * setOldName fills it, so callers of getOldName must handle null.
 */
using Delta;
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.Model.BaseOperation;
using Delta.Model.QualifiedName;
using Delta.LiveMM.Expression.Runtime;


namespace Delta.LiveMM.Expression.Operation {
				public class VarExpDelete : Effect, IOperation {
								[Past] private IMetaObject i;
								private StringValue name;
								/// <summary>
								/// Paired with name: name holds the value given to the constructor,
								/// and oldName holds the prior one once it is recorded.
								/// </summary>
								private StringValue oldName;

								public VarExpDelete([Past] IMetaObject i,
                                                                   StringValue name) {
                                        languageType = typeof(Language);
                                       
                                        this.i = i;
                                        this.name = name;
                    }
								
				public override IMetaObject getSubject() {
				return i;
				}

				public IMetaObject getI() {
				return i;
				}
				public StringValue getName() {
				return name;
				}
				public StringValue getOldName() {
				return oldName;
				}
				public void setI(IMetaObject i) {
				this.i = i ;
				}
				public void setName(StringValue name) {
				this.name = name ;
				}
				public void setOldName(StringValue oldName) {
				this.oldName = oldName ;
				}
				public void accept(IVisitor visitor) {
					visitor.visit(this);
				}
				}
			}
