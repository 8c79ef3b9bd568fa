/*
 * Declares an accept method so that nodes can be processed by an IVisitor.
 */
namespace Delta.TinyLiveSML.Model {

	public interface INode {

		void accept(IVisitor visitor);

	}

}
