/*
 * Declares one method that maps an Event to a returned Event.
 */
using Delta.Model.DesignSpace;

namespace Delta.Runtime {

	public interface IInverter {

		Event invert(Event evt);

	}

}
