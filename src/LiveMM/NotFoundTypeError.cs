/*
 * Error value for an identifier that could not be found, whose ToString names that identifier.
 */
using Delta.LiveMM.Expression.Model;

namespace Delta.LiveMM {
public class NotFoundTypeError : TypeError {
	private readonly VarExp identifier;

	public NotFoundTypeError(VarExp identifier)
	{
		this.identifier = identifier;
	}

	public override string ToString()
	{
		return "Identifier " + identifier.getName() + " not found.";
	}
}
}
