/*
 * Runs a background thread that repeatedly reads data samples from the controller's data
 * collection and raises an event with each batch. Start and Stop toggle a shared flag under
 * lockObj. Start also pulses the lock to wake the thread when it is parked in Monitor.Wait.
 * Removing the last event handler calls Stop. Dispose sets the exit flag and then calls Start so
 * that the thread wakes and leaves its loop.
 */
namespace Garvaren.A3200.DataCollection
{
    using System;
    using System.Threading;

    /// <summary>
    /// Polls <see cref="DataCollection"/> for data samples on head task.
    /// </summary>
    internal class ContinuousDataCollectionPoller : IDisposable
    {
        private readonly Controller controller;
        private readonly object lockObj = new object();
        /// <summary>
        /// Checked once per loop pass. Start sets it, while Stop, the last unsubscription and
        /// Dispose clear it.
        /// </summary>
        private volatile bool shouldPoll;
        /// <summary>
        /// Set only by Dispose. When the loop sees it, the loop breaks and the thread ends.
        /// </summary>
        private volatile bool shouldExit;
        private bool disposed;
        /// <summary>
        /// Stays 0 until Samples is set, and is passed to GetData on every poll.
        /// </summary>
        private volatile int samplesCount;
        private EventHandler<ContinuousDataSamplesRetrievedEventArgs> continuousDataSamplesRetrieved;

        /// <summary>
        /// Starts watcher thread.
        /// <param name="controller">The controller instance.</param>
        /// </summary>
        public ContinuousDataCollectionPoller(Controller controller)
        {
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }

            this.controller = controller;

            var thread = new System.Threading.Thread(InternalUtilities.WrapDelegateForCulture((ThreadStart)pollForSamples));
            // A background thread does not keep the process alive if Dispose is never called.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// The amount of samples to retrieve.
        /// </summary>
        public int Samples
        {
            get
            {
                lock (lockObj)
                {
                    return samplesCount;
                }
            }

            set
            {
                // Zero and negative counts throw, so 0 or -5 are rejected and 1 is accepted.
                if (value <= 0)
                {
                    throw new ArgumentOutOfRangeException("value");
                }

                lock (lockObj)
                {
                    samplesCount = value;
                }
            }
        }

        /// <summary>
        /// Starts polling for samples.
        /// </summary>
        public void Start()
        {
            lock (lockObj)
            {
                shouldPoll = true;
                // The pulse wakes the polling thread from Monitor.Wait, and it resumes once this
                // lock block exits.
                Monitor.Pulse(lockObj);
            }
        }

        /// <summary>
        /// Stops polling for samples.
        /// </summary>
        public void Stop()
        {
            lock (lockObj)
            {
                // No pulse is needed here, because a running loop sees the cleared flag on its
                // next pass and parks in Wait.
                shouldPoll = false;
            }
        }

        void IDisposable.Dispose()
        {
            Dispose(true);
        }

        public event EventHandler<ContinuousDataSamplesRetrievedEventArgs> ContinuousDataSamplesRetrieved
        {
            add
            {
                lock (lockObj)
                {
                    continuousDataSamplesRetrieved += value;
                }
            }

            remove
            {
                lock (lockObj)
                {
                    continuousDataSamplesRetrieved -= value;

                    // When the final handler is removed the delegate becomes null, and stopping
                    // makes the loop park on its next pass.
                    if (continuousDataSamplesRetrieved == null || continuousDataSamplesRetrieved.GetInvocationList().Length == 0)
                    {
                        Stop();
                    }
                }
            }
        }

        private void Dispose(bool disposing)
        {
            if (!this.disposed & disposing)
            {
                lock (lockObj)
                {
                    // shouldExit must be set before Start pulses, so that the woken thread sees it
                    // and breaks. The nested locks inside Stop and Start re-enter lockObj, which
                    // is already held on this thread.
                    Stop();
                    shouldExit = true;
                    Start();
                }
                continuousDataSamplesRetrieved = null;
                this.disposed = true;
            }
        }

        /// <summary>
        /// Polls for data samples.
        /// </summary>
        private void pollForSamples()
        {
            while (true)
            {
                lock (lockObj)
                {
                    if (!shouldPoll)
                    {
                        // Wait releases lockObj while it blocks, which lets Start take the lock
                        // and pulse.
                        Monitor.Wait(lockObj);
                    }
                    if (shouldExit)
                    {
                        break;
                    }

                    // GetData and the handlers run while lockObj is held. Calls to Samples, Start,
                    // Stop and the event accessors from other threads therefore block until each
                    // poll finishes.
                    var eventHandler = continuousDataSamplesRetrieved;
                    if (eventHandler != null)
                    {
                        try
                        {
                            // After an error from GetData or from a handler the loop waits 10 ms,
                            // with the lock released, before it retries.
                            eventHandler(this, new ContinuousDataSamplesRetrievedEventArgs(controller.DataCollection.GetData(samplesCount)));
                        }
                        catch (Exception)
                        {
                            // Keep processing, but do not spin or starve Start, Stop and the
                            // subscription calls.
                            Monitor.Wait(lockObj, 10);
                        }
                    }
                }
            }
        }
    }
}
