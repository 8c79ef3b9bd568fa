/*
 * Empty base class for type errors; subclasses such as NotFoundTypeError hold their own details.
 */
namespace Delta.LiveMM
{
	public abstract class TypeError
	{
	}
}
