/*
 * Declares one void method, postMigrate, that takes an Event argument.
 */
using Delta.Model.DesignSpace;

namespace Delta.Runtime {

	public interface IPostMigrator {

		void postMigrate(Event evt);

	}

}
