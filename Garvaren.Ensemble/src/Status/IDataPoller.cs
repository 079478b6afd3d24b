/*
 * Controls a poller: suspend it, resume it, drop all its subscribers, and report its running
 * state.
 */
namespace Garvaren.Ensemble.Status
{
    internal interface IDataPoller
    {
        void Resume();
        void Suspend();
        void UnsubscribeAll();

        bool AutoStart { get; set; }

        bool IsExecutingEvent { get; }

        bool IsSuspended { get; }
    }
}
