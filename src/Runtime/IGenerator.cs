/*
 * Declares one method that takes an Event and returns nothing.
 */
using Delta.Model.DesignSpace;

namespace Delta.Runtime {

	public interface IGenerator {

		void generate(Event evt);

	}

}
