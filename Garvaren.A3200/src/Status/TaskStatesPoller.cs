using System;
using Garvaren.A3200.Tasks;
using Garvaren.Common.Collections;

namespace Garvaren.A3200.Status
{
    /// <summary>
    /// Periodic handler of task states.
    /// </summary>
    public class TaskStatesPoller : IDataPoller
    {
        /// <summary>
        /// Master thread synchronizer. Controllers can add themselves to the master thread, which then will be updated on an interval.
        /// Users can customize the interval in milliseconds which the thread updates itself.
        /// </summary>
        internal static Threader<Controller> Threader = new Threader<Controller>(delegate(Controller controller, DelegateSpooler spooler)
        {
            // Shares one static Threader across controllers and reaches this poller through
            // ControlCenter.TaskStates, the instance the controller owns.
            controller.ControlCenter.TaskStates.Update(spooler);
        }, typeof(TaskStatesPoller).Name);

        private Controller controller;
        // Local thread flag that gets flipped not thread safe.
        private volatile bool controllerResetting;
        // A locally managed flag that keeps track of whether poller is enabled or not -- we do this to avoid per-cycle synctask checks.
        private bool enabled;

        /// <summary>
        /// This type holds the actual event delegate.  It is mutex locked with 'subscriptionMutex' below.
        /// </summary>
        private EventHandler<NewTaskStatesArrivedEventArgs> newTaskStatesArrivedEventHandler;

        /// <summary>
        /// Raised whenever new task info is received.
        /// On subscription addition the controller is automatically started if <see cref="AutoStart"/> is true.
        /// On subscription removal, if the number of subscribers reaches zero, then the controller is automatically suspended.
        /// </summary>
        /// <remarks>
        /// <list type="bullet">
        /// <item><description>Subscriber - Controller will not be suspended even if subscriber count is zero.</description></item>
        /// <item><description>Suspend() - Controller will be suspended.</description></item>
        /// </list>
        /// </remarks>
        public event EventHandler<NewTaskStatesArrivedEventArgs> NewTaskStatesArrived
        {
            add
            {
                lock (subscriptionMutex)
                {
                    newTaskStatesArrivedEventHandler += value;
                    // With AutoStart false the handler is kept but polling does not start until
                    // Resume.
                    if (autoStart)
                    {
                        Threader.AddSubscriber(controller);
                        enabled = true;
                    }
                }
            }

            remove
            {
                lock (subscriptionMutex)
                {
                    newTaskStatesArrivedEventHandler -= value;
                    // Once no handlers remain, the controller leaves the Threader and the poller
                    // reports suspended, even if Resume started it.
                    if (newTaskStatesArrivedEventHandler == null || newTaskStatesArrivedEventHandler.GetInvocationList().Length == 0)
                    {
                        Threader.RemoveSubscriber(controller, controller.Number);
                        enabled = false;
                    }
                }
            }
        }
        /// <summary>
        /// Raised whenever a task state could not be determined.
        /// </summary>
        public event EventHandler<ErrorEventArgs> ErrorOccurred
        {
            add
            {
                lock (subscriptionMutex)
                {
                    errorOccurred += value;
                }
            }

            remove
            {
                lock (subscriptionMutex)
                {
                    errorOccurred -= value;
                }
            }
        }

        // Blocks the subscribe/unsubscribe/Enable/Disable operations from being called simultaneously.
        private object subscriptionMutex = new object();
        // Controls listener automatically start polling on subscription.
        private bool autoStart = true;

        /// <summary>
        /// Constructs a <see cref="TaskStatesPoller"/> bound to the specific <see cref="Controller"/>.
        /// </summary>
        /// <param name="controller"></param>
        internal TaskStatesPoller(Controller controller)
        {
            this.controller = controller;
            // We handle the controller reseting events to pause the local update thread.
            this.controller.Information.ControllerResettingPre += (sender, e) => { controllerResetting = true; };
            // While the flag is set, Update keeps no states and queued raises return without
            // calling handlers. Only the post-reset event clears it.
            this.controller.Information.ControllerResetPost += (sender, e) => { controllerResetting = false; };
        }

        /// <summary>
        /// Gets whether updates are suspended to free up thread resources.
        /// Controller updates are suspended when no handlers exist for <see cref="NewTaskStatesArrived"/>.
        /// </summary>
        public bool IsSuspended { get { return !enabled; } }

        /// <summary>
        /// Gets/Sets whether the <see cref="Controller"/> should automatically
        /// suspend or resume from '<see cref="NewTaskStatesArrived"/>' event subscription.
        /// </summary>
        public bool AutoStart
        {
            get { return autoStart; }
            set { autoStart = value; }
        }

        /// <summary>
        /// Manually stops event raising.
        /// </summary>
        /// <remarks>
        /// <list type="bullet">
        /// <item><description>Subscriber - Controller will not be suspended even if subscriber count is zero.</description></item>
        /// <item><description>Suspend() - Controller will be suspended.</description></item>
        /// </list>
        /// </remarks>
        public void Suspend()
        {
            // The enabled check keeps a second Suspend from removing the controller from the
            // Threader again.
            if (enabled)
            {
                lock (subscriptionMutex)
                {
                    Threader.RemoveSubscriber(controller, controller.Number);
                    enabled = false;
                }
            }
        }
        /// <summary>
        /// Manually resumes event polling.
        /// </summary>
        /// <remarks>
        /// <list type="bullet">
        /// <item><description>Subscriber - Controller will not be suspended even if subscriber count is zero.</description></item>
        /// <item><description>Suspend() - Controller will be suspended.</description></item>
        /// </list>
        /// </remarks>
        public void Resume()
        {
            if (!enabled)
            {
                lock (subscriptionMutex)
                {
                    Threader.AddSubscriber(controller);
                    enabled = true;
                }
            }
        }

        void IDataPoller.UnsubscribeAll()
        {
            lock (subscriptionMutex)
            {
                // Uses the NewTaskStatesArrived remove accessor so that dropping the final handler
                // also suspends polling. The lock is re-entrant for the same thread. Error
                // handlers are removed from the field directly because they do not affect polling.
                if (newTaskStatesArrivedEventHandler != null)
                    foreach (var EventHandler in newTaskStatesArrivedEventHandler.GetInvocationList())
                        NewTaskStatesArrived -= (EventHandler<NewTaskStatesArrivedEventArgs>)EventHandler;
                if (errorOccurred != null)
                    foreach (var EventHandler in errorOccurred.GetInvocationList())
                        errorOccurred -= (EventHandler<ErrorEventArgs>)EventHandler;

            }
        }
        internal void RaiseErrorOccurred(Exception e)
        {
            EventHandler<ErrorEventArgs> handler = null;
            lock (subscriptionMutex)
            {
                handler = errorOccurred;
            }
            // The delegate was copied under the lock, so handlers may change subscriptions without
            // waiting on the mutex held by this thread.
            if (handler != null)
                handler(this, new ErrorEventArgs(controller, e));
        }
        private EventHandler<ErrorEventArgs> errorOccurred;

        /// <summary>
        /// Gets/Sets the <see cref="TaskStatesPoller"/> polling rate interval in milliseconds.
        /// </summary>
        public int RefreshInterval
        {
            get { return Threader.Interval; }
            // Writes the static Threader interval, which applies to the task-state polling of
            // every controller.
            set { Threader.Interval = value; }
        }

        /// <summary>
        /// Gets the non-null last latest reported <see cref="NewTaskStatesArrivedEventArgs"/> since the <see cref="Controller"/> started polling, 
        /// or <c>null</c> if the <see cref="Controller"/> was not started.
        /// </summary>
        public NewTaskStatesArrivedEventArgs Latest
        {
            get 
            { 
                // Builds new event args on each read around the stored collection, so two reads
                // return different wrapper objects over the same data.
                if (last == null)
                    return null;
                return new NewTaskStatesArrivedEventArgs(controller, last); 
            }
        }
        INamedConstantCollection<TaskStatusData, TaskId> last;

        /// <summary>
        /// Gets if this controller is currently executing the <see cref="NewTaskStatesArrived"/> event handler.
        /// </summary>
        public bool IsExecutingEvent { get { return Threader.Spooler.IsPipeExecuting(controller.Number); } }

        internal void RaiseNewTaskStatesArrived(INamedConstantCollection<TaskStatusData, TaskId> taskStatuses)
        {
            EventHandler<NewTaskStatesArrivedEventArgs> handler;
            lock (subscriptionMutex)
                handler = newTaskStatesArrivedEventHandler;
            // Invoked outside the lock on the snapshot taken above, so handlers added during the
            // call are not run this time.
            if (handler != null)
                handler(this, new NewTaskStatesArrivedEventArgs(controller, taskStatuses));
        }

        /// <summary>
        /// Called on the Threader thread for this controller. Events are queued on the spooler pipe
        /// for the controller number, not raised here.
        /// </summary>
        private void Update(DelegateSpooler spooler)
        {
            var c = controller.Number;

            INamedConstantCollection<TaskStatusData, TaskId> taskStatuses = null;
            try
            {
                taskStatuses = controller.Tasks.GetAllStatusForAllTasks();
            }
            catch (Exception e)
            {
                // Unlike the diagnostics poller, a failed read never clears last, so Latest keeps
                // the last good states after any exception.
                spooler.Set(c, () => controller.ControlCenter.TaskStates.RaiseErrorOccurred(e));
                return;
            }

            if (!controllerResetting && taskStatuses != null)
            {
                // States fetched during a reset are dropped. last is set before queueing, so
                // Latest already matches what handlers receive.
                last = taskStatuses;
                spooler.Set(c, () =>
                {
                    // Rechecked because a reset may start after this delegate is queued but before
                    // the spooler runs it.
                    if (controllerResetting)
                        return;
                    RaiseNewTaskStatesArrived(taskStatuses);
                });
            }
        }
    }
}
