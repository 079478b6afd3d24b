using System;
using System.Threading;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.Requests.Smc;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Class for automatically retrieving "real-time" status information for axes and tasks at a regular rate, and triggering
    /// events when new information is available.
    /// </summary>
    public sealed class AutomaticStatus
    {
        private readonly object pollingLock = new object();
        private readonly Requester requester;
        private readonly ControllerEventArgsCreator controllerEventArgsCreator;
        private readonly IStatus status;
        private readonly int supportedAxisCount;
        private readonly int supportedTaskCount;

        private StatusItemConfiguration statusItemConfiguration;

        private Thread pollingThread;
        private CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();

        /// <summary>
        /// Wait in milliseconds between polls; the default of 100 gives about 10 polls per second.
        /// </summary>
        private int period = 100; // 10 hz
        private bool isPaused;

        internal AutomaticStatus(Requester requester, ControllerEventArgsCreator controllerEventArgsCreator, IStatus status, int supportedAxisCount, int supportedTaskCount)
        {
            this.requester = requester ?? throw new ArgumentNullException(nameof(requester));
            this.controllerEventArgsCreator = controllerEventArgsCreator ?? throw new ArgumentNullException(nameof(controllerEventArgsCreator));
            this.status = status ?? throw new ArgumentNullException(nameof(status));
            this.supportedAxisCount = supportedAxisCount;
            this.supportedTaskCount = supportedTaskCount;

            statusItemConfiguration = GetDefaultConfiguration();

            // The thread starts at once, but it does no work until a NewStatusRetrieved handler is
            // attached and polling is not paused.
            startPollingThread();
        }

        /// <summary>
        /// Event that occurs whenever new status information is retrieved.
        /// </summary>
        public event EventHandler<NewStatusRetrievedEventArgs> NewStatusRetrieved;

        /// <summary>
        /// Event that occurs when an exception is thrown by the automatic status retrieval processes.
        /// </summary>
        /// <remarks>
        /// If this event occurs, automatic status retrieval is paused, and must be manually resumed.
        /// </remarks>
        public event EventHandler<ExceptionOccurredEventArgs> ExceptionOccurred;

        /// <summary>
        /// Indicates whether the automatic status polling is currently paused.
        /// </summary>
        public bool IsPaused
        {
            get
            {
                lock(pollingLock)
                {
                    return isPaused;
                }
            }
            set
            {
                lock(pollingLock)
                {
                    isPaused = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the period of the automatic status polling thread. The minimum period is 1 ms, but realistically
        /// this value should be set to some number on the order of 100s of ms.
        /// </summary>
        public int Period
        {
            get
            {
                lock(pollingLock)
                {
                    return period;
                }
            }
            set
            {
                if(value<=0)
                {
                    // Zero and negative periods are rejected. A zero wait would make the polling
                    // loop spin without pausing.
                    throw new ArgumentOutOfRangeException("The polling rate must be a positive value.");
                }

                lock(pollingLock)
                {
                    period = value;
                }
            }
        }

        /// <summary>
        /// Gets the default <see cref="StatusItemConfiguration" />.
        /// </summary>
        public StatusItemConfiguration GetDefaultConfiguration()
        {
            return createDefaultStatusItemConfiguration(supportedAxisCount, supportedTaskCount);
        }

        /// <summary>
        /// Sets the new <see cref="StatusItemConfiguration" />.
        /// </summary>
        public void SetConfiguration(StatusItemConfiguration statusItemConfiguration)
        {
            lock(pollingLock)
            {
                // Stores a private copy, so later changes to the caller's object do not reach the
                // polling thread. A null argument throws inside AddFrom after the field has
                // already been replaced with an empty configuration.
                this.statusItemConfiguration = new StatusItemConfiguration();
                this.statusItemConfiguration.AddFrom(statusItemConfiguration);
            }
        }

        /// <summary>
        /// Gets the <see cref="StatusItemConfiguration" /> which indicates which status items will be returned via the <see cref="NewStatusRetrieved" /> event.
        /// </summary>
        public StatusItemConfiguration GetConfiguration()
        {
            // The copy is filled under the lock so it cannot observe a half-applied
            // SetConfiguration.
            StatusItemConfiguration copy = new StatusItemConfiguration();

            lock(pollingLock)
            {
                copy.AddFrom(statusItemConfiguration);
            }

            return copy;
        }

        /// <summary>
        /// Resumes automatic status polling.
        /// </summary>
        public void Resume()
        {
            IsPaused = false;
        }

        /// <summary>
        /// Pauses automatic status polling.
        /// </summary>
        public void Pause()
        {
            IsPaused = true;
        }

        internal void Shutdown()
        {
            // Pausing first stops any further events from being raised while cancellation takes
            // effect.
            Pause();

            lock(pollingLock)
            {
                // The null check covers a call that comes after the polling thread has already
                // disposed and cleared the source.
                cancellationTokenSource?.Cancel();
            }
        }

        /// <summary>
        /// Every axis from 0 to axisCount-1 and every task from 0 to taskCount-1 gets the same
        /// fixed item list with argument 0. For example, 2 axes and 1 task give 2*18 + 11 = 47
        /// items.
        /// </summary>
        private StatusItemConfiguration createDefaultStatusItemConfiguration(int axisCount, int taskCount)
        {
            StatusItemConfiguration statusItemConfiguration = new StatusItemConfiguration();

            for(int i = 0; i < axisCount; ++i)
            {
                statusItemConfiguration.Axis.Add(AxisStatusItem.PositionCommand, i);
                statusItemConfiguration.Axis.Add(AxisStatusItem.PositionFeedback, i);
                statusItemConfiguration.Axis.Add(AxisStatusItem.PositionError, i);
                statusItemConfiguration.Axis.Add(AxisStatusItem.AuxiliaryFeedback, i);
                statusItemConfiguration.Axis.Add(AxisStatusItem.CurrentCommand, i);
                statusItemConfiguration.Axis.Add(AxisStatusItem.CurrentFeedback, i);
                statusItemConfiguration.Axis.Add(AxisStatusItem.CurrentError, i);
                statusItemConfiguration.Axis.Add(AxisStatusItem.ProgramPositionCommand, i);
                statusItemConfiguration.Axis.Add(AxisStatusItem.ProgramPositionFeedback, i);
                statusItemConfiguration.Axis.Add(AxisStatusItem.VelocityCommand, i);
                statusItemConfiguration.Axis.Add(AxisStatusItem.VelocityFeedback, i);
                statusItemConfiguration.Axis.Add(AxisStatusItem.VelocityError, i);
                statusItemConfiguration.Axis.Add(AxisStatusItem.AccelerationCommand, i);
                statusItemConfiguration.Axis.Add(AxisStatusItem.AccelerationFeedback, i);
                statusItemConfiguration.Axis.Add(AxisStatusItem.AccelerationError, i);
                statusItemConfiguration.Axis.Add(AxisStatusItem.AxisStatus, i);
                statusItemConfiguration.Axis.Add(AxisStatusItem.AxisFault, i);
                statusItemConfiguration.Axis.Add(AxisStatusItem.DriveStatus, i);
            }

            for(int i = 0; i < taskCount; ++i)
            {
                statusItemConfiguration.Task.Add(TaskStatusItem.ProgramLineNumber, i);
                statusItemConfiguration.Task.Add(TaskStatusItem.MotionLineNumber, i);
                statusItemConfiguration.Task.Add(TaskStatusItem.TaskStatus0, i);
                statusItemConfiguration.Task.Add(TaskStatusItem.TaskStatus1, i);
                statusItemConfiguration.Task.Add(TaskStatusItem.TaskStatus2, i);
                statusItemConfiguration.Task.Add(TaskStatusItem.TaskMode, i);
                statusItemConfiguration.Task.Add(TaskStatusItem.TaskState, i);
                statusItemConfiguration.Task.Add(TaskStatusItem.TaskError, i);
                statusItemConfiguration.Task.Add(TaskStatusItem.TaskWarning, i);
                statusItemConfiguration.Task.Add(TaskStatusItem.ExecutionMode, i);
                statusItemConfiguration.Task.Add(TaskStatusItem.Mfo, i);
            }

            return statusItemConfiguration;
        }
        private void startPollingThread()
        {
            if(pollingThread != null)
            {
                return; // only start one polling thread
            }

            // The token is read when the thread runs, before Shutdown can clear the field, so the
            // loop keeps a token that remains usable.
            pollingThread = new Thread(() => pollingWork(cancellationTokenSource.Token));
            pollingThread.Name = "Automatic Status Retrieval";
            pollingThread.IsBackground = true;
            pollingThread.Priority = ThreadPriority.Normal;
            pollingThread.Start();
        }

        private void pollingWork(CancellationToken cancellationToken)
        {
            try
            {
                while(!cancellationToken.IsCancellationRequested )
                {
                    try
                    {
                        // Waiting on the token's handle lets Shutdown wake the thread at once
                        // instead of after a full period.
                        cancellationToken.WaitHandle.WaitOne(Period); // uses the Period

                        if (cancellationToken.IsCancellationRequested)
                        {
                            break;
                        }

                        StatusItemConfiguration currentStatusItemConfiguration;

                        lock(pollingLock)
                        {
                            // Only the reference is taken under the lock. SetConfiguration
                            // replaces the reference rather than mutating the old object, so the
                            // snapshot stays consistent.
                            currentStatusItemConfiguration = statusItemConfiguration;
                        }

                        // Skips the controller round trip when nobody is listening or polling is
                        // paused.
                        if (NewStatusRetrieved == null || IsPaused)
                        {
                            continue;
                        }

                        // Ok to retrieve status
                        StatusItemResults statusItemResults = status.GetStatusItems(currentStatusItemConfiguration);

                        if (cancellationToken.IsCancellationRequested)
                        {
                            break;
                        }

                        // Checked again because the request can take time, during which handlers
                        // may be removed or Pause called. Stale results are then dropped.
                        if (NewStatusRetrieved == null || IsPaused)
                        {
                            continue;
                        }

                        // The sender is null. Handlers run on the polling thread, so a slow
                        // handler delays the next poll.
                        NewStatusRetrieved?.Invoke(null, controllerEventArgsCreator.CreateNewStatusRetrievedEventArgs(currentStatusItemConfiguration, statusItemResults));
                    }
                    catch (ThreadAbortException)
                    {
                        return; // Immediately terminating the thread
                    }
                    catch(ControllerStateException)
                    {
                        // Controller state is unknown, will throw again.
                    }
                    catch (Exception ex)
                    {
                        // There has been some error. Try to notify users if possible, and then disable the polling thread.
                        // Users must manually reenable the polling thread if they want to retry.
                        try
                        {
                            // Pause comes before the notification, so a handler that calls Resume
                            // is not overridden afterwards. Exceptions thrown by handlers are
                            // swallowed to keep the thread alive.
                            Pause();
                            ExceptionOccurred?.Invoke(null, controllerEventArgsCreator.CreateExceptionOccurredEventArgs(ex));
                        }
                        catch { }
                    }
                }

                // Final cleanup at shutdown
                lock(pollingLock)
                {
                    // The polling thread owns the final disposal. Setting the field to null makes
                    // a later Shutdown skip Cancel on a disposed source.
                    cancellationTokenSource?.Dispose();
                    cancellationTokenSource = null;
                }
            }
            catch(ThreadAbortException)
            {
                return; // Immediately terminating the thread
            }
        }
    }
}
