/*
 * Records the creation of a VarExp node: the meta-object it will have and its variable name.
 * getSubject and getI both return that meta-object.
 */
using Delta;
using Delta.Model.DesignSpace;
using Delta.Model.BaseType;
using Delta.Model.BaseOperation;
using Delta.Model.QualifiedName;
using Delta.LiveMM.Expression.Runtime;


namespace Delta.LiveMM.Expression.Operation {
				public class VarExpCreate : Effect, IOperation {
								[Future] private IMetaObject i;
								/// <summary>
								/// Carried as a StringValue, while the VarExp model keeps its name
								/// as a plain string.
								/// </summary>
								private StringValue name;

								public VarExpCreate([Future] IMetaObject i,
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
				public void setI(IMetaObject i) {
				this.i = i ;
				}
				public void setName(StringValue name) {
				this.name = name ;
				}
				public void accept(IVisitor visitor) {
					visitor.visit(this);
				}
				}
			}
