/*
 * Declares an accept method so that operations can be handled by an IVisitor.
 */
namespace Delta.TinyLiveSML.Operation {

	public interface IOperation {

		void accept(IVisitor visitor);

	}

}
