/*
 * Receives a notification for each Event passed to notifyCompleted.
 */
using Delta.Model.DesignSpace;

namespace Delta.Runtime {
    public interface IEventListener {
        void notifyCompleted(Event evt);
    }
}
