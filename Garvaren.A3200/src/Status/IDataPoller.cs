/*
 * Declares internal control of a poller: suspend, resume, unsubscribe all, and read its state.
 */
namespace Garvaren.A3200.Status
{
    internal interface IDataPoller
    {
        void Suspend();
        void Resume();
        void UnsubscribeAll();
        bool IsSuspended { get; }
        bool AutoStart { get; set; }
        bool IsExecutingEvent { get; }
    }
}
