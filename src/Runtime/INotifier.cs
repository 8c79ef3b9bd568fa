/*
 * Declares four void methods that each take an Event, and two that take text.
 */
using Delta.Model.DesignSpace;
using System;

namespace Delta.Runtime {

	public interface INotifier {

		void notifyScheduled(Event evt);

		void notifyGenerated(Event evt);

		void notifyCommitted(Event evt);

		void notifyCompleted(Event evt);

		void write(String text);

		void writeError(String text);

	}

}
