/*
 * Variable reference expression whose equality and hash code depend only on its name, so two
 * VarExp nodes with the same name compare equal whatever else differs.
 */
using System;
using Delta.Model.BaseType;
using Delta.Model.QualifiedName;


namespace Delta.LiveMM.Expression.Model {
				public class VarExp : ValExp{
				public string name;
				public string getName() {
				return name;
				}
				public override bool Equals(object obj) {
								if (obj != null) {
									VarExp other = obj as VarExp;
									if (other != null) {
										return this.Equals(other);
									}
								}
								return false;
				}
				public override int GetHashCode() {
							// name must be non-null here and in Equals(VarExp), or a
							// NullReferenceException is thrown.
							return this.name.GetHashCode();
				}
				public bool Equals(VarExp other) {
							return other != null && name.Equals(other.name);
				}
				public override void accept(IVisitor visitor) {
					visitor.visit(this);
				}

				public VarExp() :
					base() {
					}
				}
			}
