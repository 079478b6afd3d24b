using System;

namespace Garvaren.A3200.Status
{
    /// <summary>
    /// Periodic reporter of diagnostics packets.
    /// </summary>
    public class DiagPacketPoller : IDataPoller
    {
        /// <summary>
        /// Master thread synchronizer. Controllers can add themselves to the master thread, which then will be updated on an interval.
        /// Users can customize the interval in milliseconds which the thread updates itself.
        /// </summary>
        internal static Threader<Controller> Threader = new Threader<Controller>(delegate(Controller controller, DelegateSpooler spooler)
        {
            // Runs on the one static Threader shared by every controller, and reaches the poller
            // through ControlCenter.Diagnostics rather than a closure, so it always updates the
            // instance that the controller's ControlCenter owns.
            controller.ControlCenter.Diagnostics.Update(spooler);
        }, typeof(DiagPacketPoller).Name);
        
        private Controller controller;
        // Local thread flag that gets flipped not thread safe.
        private volatile bool controllerResetting;
        // A locally managed flag that keeps track of whether poller is enabled or not -- we do this to avoid per-cycle synctask checks.
        private bool enabled;
        // Most recent captured diagnostics packet
        private ControllerDiagPacket last;
        // Blocks the subscribe/unsubscribe/Enable/Disable operations from being called simultaneously.
        private object subscriptionMutex = new object();

        // Controls listener automatically start polling on subscription.
        private bool autoStart = true;

        /// <summary>
        /// Constructs a <see cref="DiagPacketPoller"/> bound to the specific <see cref="Controller"/>.
        /// </summary>
        /// <param name="controller"></param>
        internal DiagPacketPoller(Controller controller)
        {
            this.controller = controller;
            // We handle the controller reseting events to pause the local update thread.
            this.controller.Information.ControllerResettingPre += (sender, e) => { controllerResetting = true; };
            // While the flag is set, Update stores no packet and drops any raise that is already
            // queued. It clears only when the post-reset event fires.
            this.controller.Information.ControllerResetPost += (sender, e) => { controllerResetting = false; };
        }

        /// <summary>
        /// Gets whether updates are suspended to free up thread resources.
        /// Controller updates are suspended when no handlers exist for <see cref="NewDiagPacketArrived"/>.
        /// </summary>
        public bool IsSuspended { get { return !enabled; } }

        /// <summary>
        /// Gets/Sets whether the <see cref="Controller"/> should automatically
        /// suspend or resume from '<see cref="NewDiagPacketArrived"/>' event subscription.
        /// </summary>
        public bool AutoStart
        {
            get { return autoStart; }
            set { autoStart = value; }
        }

        /// <summary>
        /// Gets the most recently captured <see cref="ControllerDiagPacket"/>, and returns null if no packet 
        /// was captured or controller connection was lost.
        /// </summary>
        public ControllerDiagPacket Latest
        {
            get { return last; }
        }

        /// <summary>
        /// Gets if this controller is currently executing the <see cref="NewDiagPacketArrived"/> event handler.
        /// </summary>
        public bool IsExecutingEvent { get { return Threader.Spooler.IsPipeExecuting(controller.Number); } }

        /// <summary>
        /// Raised when an exception is encountered trying to retrieve a <see cref="ControllerDiagPacket"/>.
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

        /// <summary>
        /// Raised whenever a new <see cref="ControllerDiagPacket"/> object is retrieved from the controller.
        /// On subscription addition the controller is automatically started if <see cref="AutoStart"/> is true.
        /// On subscription removal, if the number of subscribers reaches zero, then the controller is automatically suspended.
        /// </summary>
        /// <remarks>
        /// <list type="bullet">
        /// <item><description>Subscriber - Controller will not be suspended even if subscriber count is zero.</description></item>
        /// <item><description>Suspend() - Controller will be suspended.</description></item>
        /// </list>
        /// </remarks>
        public event EventHandler<NewDiagPacketArrivedEventArgs> NewDiagPacketArrived
        {
            add
            {
                lock (subscriptionMutex)
                {
                    newDiagPacketArrivedEventHandler += value;   
                    // With AutoStart false the handler is stored but the controller is not added
                    // to the Threader, so nothing is raised until Resume is called.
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
                    newDiagPacketArrivedEventHandler -= value;
                    // Removing the last handler leaves the delegate null and stops polling, even
                    // if polling was started by Resume rather than by subscribing.
                    if (newDiagPacketArrivedEventHandler == null || newDiagPacketArrivedEventHandler.GetInvocationList().Length == 0)
                    {
                        Threader.RemoveSubscriber(controller, controller.Number);
                        enabled = false;
                    }
                }
            }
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
            // Checking enabled first makes repeated Suspend calls do nothing instead of removing
            // the controller from the Threader again.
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

        /// <summary>
        /// Gets/Sets the <see cref="DiagPacketPoller"/> polling rate interval in milliseconds.
        /// </summary>
        public int RefreshInterval
        {
            get { return Threader.Interval; }
            // The Threader is static, so setting this changes the diagnostics interval for every
            // controller, not just this one.
            set { Threader.Interval = value; }
        }

        internal void RaiseNewDiagPacketArrived(ControllerDiagPacket diagPacket)
        {
            EventHandler<NewDiagPacketArrivedEventArgs> handler;
            // Copies the delegate under the lock and invokes it outside, so a handler can
            // subscribe or unsubscribe without waiting on the mutex held by this thread.
            lock (subscriptionMutex)
                handler = newDiagPacketArrivedEventHandler;
            if (handler != null)
                handler(this, new NewDiagPacketArrivedEventArgs(controller, diagPacket));
        }

        private EventHandler<NewDiagPacketArrivedEventArgs> newDiagPacketArrivedEventHandler;

        void IDataPoller.UnsubscribeAll()
        {
            lock (subscriptionMutex)
            {
                // Removes through the NewDiagPacketArrived accessor so the last removal also
                // suspends polling. The nested lock is re-entrant for the same thread. Error
                // handlers do not affect polling, so they are removed from the field directly.
                if (newDiagPacketArrivedEventHandler != null)
                    foreach (var EventHandler in newDiagPacketArrivedEventHandler.GetInvocationList())
                        NewDiagPacketArrived -= (EventHandler<NewDiagPacketArrivedEventArgs>)EventHandler;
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
            if (handler != null)
                handler(this, new ErrorEventArgs(controller, e));
        }
        private EventHandler<ErrorEventArgs> errorOccurred;

        /// <summary>
        /// Called on the Threader thread. The retrieval happens here, but raising is deferred
        /// through the spooler pipe keyed by controller number.
        /// </summary>
        private void Update(DelegateSpooler spooler)
        {
            var c = controller.Number;

            ControllerDiagPacket data = null;
            try
            {
                data = controller.DataCollection.RetrieveDiagnostics();
            }
            catch (Exception e)
            {
                // Errors go through the same spooler pipe as packets. Latest is cleared only when
                // the exception is a CommunicationException; any other exception keeps the
                // previous packet.
                spooler.Set(c, () => controller.ControlCenter.Diagnostics.RaiseErrorOccurred(e));
                // Connection was lost.
                if (e is Exceptions.CommunicationException)
                    last = null;
                return;
            }

            // A packet read while a reset is in progress is discarded. last is assigned before
            // dispatch, so Latest already holds the packet when handlers run.
            if (!controllerResetting && data != null)
            {
                last = data;
                spooler.Set(c, () =>
                {
                    // Checked again because a reset can begin between queueing this delegate and
                    // the spooler running it.
                    if (controllerResetting)
                        return;
                    RaiseNewDiagPacketArrived(data);
                });
            }
        }
    }
}
