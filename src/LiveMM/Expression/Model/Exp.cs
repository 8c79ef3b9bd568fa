/*
 * Abstract base of every expression node. It holds the meta-object that ties the node to the
 * runtime, and it renders itself as text through PrettyPrinter. Subclasses supply accept so that
 * visitors reach the overload for their type.
 */
using System;
using Delta.Model.BaseType;
using Delta.Model.QualifiedName;


namespace Delta.LiveMM.Expression.Model {
				public abstract class Exp : IPatchable, INode {
					[Reference]	private IMetaObject metaObject;
				public	abstract void accept(IVisitor visitor);

				public IMetaObject getMetaObject() {
				return metaObject;
				}

				public override String ToString() {
					PrettyPrinter printer = new PrettyPrinter();
					return printer.print(this);
				}
				public void setMetaObject(IMetaObject metaObject) {
				this.metaObject = metaObject ;
				}
				protected Exp() {
						}
				}
			}
