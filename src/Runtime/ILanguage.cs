using Delta.Model.DesignSpace;
using System;

namespace Delta.Runtime {

	/// <summary>
	/// Defines a language with support for the bidirectional use case,
	/// i.e., the language comes with both a transformation generator and inverter.
	/// </summary>
	public interface ILanguage : IGenerator, IPreMigrator, IPostMigrator, IInverter, INotifier {

		/// <summary>
		/// Called to set up the language before it handles events; deinit releases that setup.
		/// </summary>
		void init();

		void deinit();

		String getName();

		/// <summary>
		/// Lists the event types this language handles.
		/// </summary>
		Type[] getEventTypes();

	}

}
