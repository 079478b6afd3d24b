using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Garvaren.Common.Threading
{
    /// <summary>
    /// Thread pool that executes methods in order on a background thread
    /// </summary>
    public class OrderedThreadPool
    {
        /// <summary>
        /// Created and started in the constructor and never joined or stopped here; as a background
        /// thread it does not keep the process alive, and any work still queued is lost at exit.
        /// </summary>
        private Thread thread;
        private object toExecuteLock = new object();
        private bool stopOnExceptions = false;
        private List<MethodInvoker> toExecute = new List<MethodInvoker>();
        /// <summary>
        /// AutoReset: one signal wakes the worker once, but it then drains the whole queue, so
        /// several Adds before a wake need only one signal.
        /// </summary>
        private EventWaitHandle toExecuteHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
        
        /// <summary>
        /// Initializes an new instance of the <see cref="OrderedThreadPool" /> class
        /// </summary>
        public OrderedThreadPool()
            : this(typeof(OrderedThreadPool).Name)
        {
        }

        /// <summary>
        /// Initializes an new instance of the <see cref="OrderedThreadPool" /> class
        /// </summary>
        /// <param name="name">
        /// Name of the thread
        /// </param>
        public OrderedThreadPool(string name)
        {
            thread = new Thread(this.bgThread);
            thread.Name = name;
            thread.IsBackground = true;
            // Copies the creator's UI culture so queued work formats and localizes text the same
            // way as the thread that built the pool.
            thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            thread.Start();
        }

        /// <summary>
        /// Gets or sets the thread's priority
        /// </summary>
        public ThreadPriority Priority
        {
            get
            {
                return thread.Priority;
            }
            set
            {
                thread.Priority = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the thread should stop on exceptions
        /// </summary>
        public bool StopOnExceptions
        {
            get
            {
                return stopOnExceptions;
            }
            set
            {
                stopOnExceptions = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the background thread is alive
        /// </summary>
        public bool IsAlive
        {
            get
            {
                return thread.IsAlive;
            }
        }

        private void bgThread()
        {
            try
            { 
                while (true)
                {
                    MethodInvoker toExec = null;

                    // The handle is signalled only under the lock after an item is added, so an
                    // item added while draining is either picked up by the inner loop or leaves
                    // the handle set for the next pass.
                    toExecuteHandle.WaitOne();
                    while (true)
                    {
                        lock (toExecuteLock)
                        {
                            if (toExecute.Count > 0)
                            {
                                // First in, first out: items run one at a time in the order they
                                // were added.
                                toExec = toExecute[0];
                                toExecute.RemoveAt(0);                                
                            }
                            else
                            {
                                // Empty queue leaves only the inner loop; the outer loop waits for
                                // the next signal.
                                break;
                            }
                        }

                        if(toExec != null)
                        {
                            // Running an thread background thread in a GUI application efficiently allows us to run any code we want, without locking up or jerking the GUI
                            // One down side is that the background thread can do bad things to the GUI (by accident) and then there's nothing we can do about it...
                            // So just catch everything here and supress it, so the program doesn't crash or do something terrible
                            // Yes, I know this is bad... but I also don't want the program to crash...
                            try
                            {
                                toExec();
                            }
                            catch
                            {
                                if(stopOnExceptions)
                                {
                                    // With StopOnExceptions set, the first failing item ends the
                                    // thread for good; later Adds still queue but never run, and
                                    // IsAlive turns false.
                                    return; // end thread
                                }
                            }
                        }
                    }
                }
            }
            catch(ThreadInterruptedException)
            {
            }
        }

        /// <summary>
        /// Adds a method the run queue 
        /// </summary>
        /// <param name="exec">
        /// Method
        /// </param>
        public void Add(MethodInvoker exec)
        {
            if(exec == null)
            {
                throw new ArgumentNullException("exec");
            }

            lock(toExecuteLock)
            {
                toExecute.Add(exec);
                // Signalling inside the lock keeps Add and Reset ordered with each other.
                toExecuteHandle.Set();
            }
        }

        /// <summary>
        /// Clears the queue of any pending methods
        /// </summary>
        public void Reset()
        {
            lock(toExecuteLock)
            {
                // Reset clears both the pending items and a pending signal; an item already taken
                // by the worker still runs.
                toExecuteHandle.Reset();
                toExecute.Clear();
            }
        }
    }
}
