/*
 * Declares one void method, preMigrate, that takes an Event argument.
 */
using Delta.Model.DesignSpace;

namespace Delta.Runtime {

	public interface IPreMigrator {

		void preMigrate(Event evt);

	}

}
