namespace Garvaren.A3200.Callbacks
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Threading;

    using Garvaren.A3200.Exceptions;
    using Garvaren.A3200.Information;
    using Garvaren.A3200.SystemDLLWrapper;
    using Garvaren.A3200.Tasks;

    /// <summary>
    /// Handle registering for and receiving callbacks.
    /// </summary>
    internal class CallbackRegistrar
    {
        /// <summary>
        /// An AerCallbackWait result equal to this error means the wait was cancelled by the
        /// Listening setter, not a real failure, so the listener loops instead of raising
        /// ErrorOccurred.
        /// </summary>
        private static readonly ErrorData LibraryCallbackWaitCancel = new ErrorData(95, 17);
        private readonly Controller controller;

        // List of callback handlers, one for each task
        private readonly Dictionary<TaskId, PerTaskCallbackHandler> callbackHandlers = new Dictionary<TaskId, PerTaskCallbackHandler>();

        /// <summary>
        /// Creates one handler per TaskId value up front, so the per-task lookups in the methods
        /// below never miss a key for a valid task.
        /// </summary>
        public CallbackRegistrar(Controller controller)
        {
            this.controller = controller;

            // Initialize each task's callback handler
            foreach (TaskId task in Enum.GetValues(typeof(TaskId)))
            {
                // The handler only builds its listener thread here; the thread starts on the first
                // AddCallbackRegistration for that task.
                var handler = new PerTaskCallbackHandler(this.controller, this, task);
                this.callbackHandlers.Add(task, handler);
            }
        }

        public void AddCallbackRegistration(TaskId task, int callbackNumber, EventHandler<CallbackOccurredEventArgs> evt)
        {
            // Register the callback
            this.callbackHandlers[task].AddCallbackRegistration(callbackNumber, evt);
        }

        public void RemoveCallbackRegistration(TaskId task, int callbackNumber, EventHandler<CallbackOccurredEventArgs> evt)
        {
            // Unregister the callback
            this.callbackHandlers[task].RemoveCallbackRegistration(callbackNumber, evt);
        }

        public void AddErrorOccurredRegistration(TaskId task, EventHandler<CallbackErrorEventArgs> evt)
        {
            // Register the callback
            this.callbackHandlers[task].ErrorOccurred += evt;
        }

        public void RemoveErrorOccurredRegistration(TaskId task, EventHandler<CallbackErrorEventArgs> evt)
        {
            // Unregister the callback
            this.callbackHandlers[task].ErrorOccurred -= evt;
        }

        /// <summary>
        /// True when this registrar already holds the callback number for the task, or when no
        /// other link has registered it.
        /// </summary>
        public bool GetCanRegister(TaskId task, int callbackNumber)
        {
            return callbackHandlers[task].GetCanRegister(callbackNumber);
        }

        /// <summary>
        /// Disposes every per-task handler, which unregisters its callbacks, releases its task
        /// handle and lets its listener thread exit.
        /// </summary>
        public void ShutDown()
        {
            foreach (PerTaskCallbackHandler cb in this.callbackHandlers.Values)
            {
                ((IDisposable)cb).Dispose();
            }
        }

        /// <summary>
        /// A per task callback handler
        /// </summary>
        private class PerTaskCallbackHandler : IDisposable
        {
            /// <summary>
            /// Mapping between A3200 callback argument types and C# data types
            /// </summary>
            private static readonly Dictionary<int, TypeCode> callbackTypeMappings;
            private readonly Thread listener;
            private readonly object listenLock = new object();
            private readonly Dictionary<int, EventHandler<CallbackOccurredEventArgs>> registeredCallbacks =
                new Dictionary<int, EventHandler<CallbackOccurredEventArgs>>();
            private readonly ControllerHandle hAerCtrl;
            private readonly Controller controller;
            private readonly CallbackRegistrar callbackRegistrar;
            private readonly TaskId task;
            private volatile bool shouldExit;
            private volatile bool shouldListen = true;
            private bool disposed;

            /// <summary>
            /// Static initializer
            /// </summary>
            static PerTaskCallbackHandler()
            {
                // Keys are the argument type codes reported by AerCallbackArgsGetType; any other
                // code reads back as a null argument in getArguments.
                callbackTypeMappings = new Dictionary<int, TypeCode>();
                callbackTypeMappings[0] = TypeCode.Int32;
                callbackTypeMappings[1] = TypeCode.Double;
                callbackTypeMappings[3] = TypeCode.String;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="PerTaskCallbackHandler"/> class.
            /// </summary>
            /// <param name="controller">The controller.</param>
            /// <param name="callbackRegistrar">The callback registrar.</param>
            /// <param name="task">The task.</param>
            public PerTaskCallbackHandler(Controller controller, CallbackRegistrar callbackRegistrar, TaskId task)
            {
                // Each task uses its own controller handle, so cancelling a wait on one task does
                // not disturb the listeners of other tasks.
                this.hAerCtrl = controller.Tasks.AllTasks[(int)task].TaskControllerHandle;
                this.controller = controller;
                this.callbackRegistrar = callbackRegistrar;
                this.task = task;

                // Start listening for callbacks
                this.listener = new Thread(InternalUtilities.WrapDelegateForCulture(new ThreadStart(this.listenForCallbacks)));
                this.listener.Name = string.Format("Callback listener ({0})", this.task);
                // A background thread, so a listener blocked in AerCallbackWait does not keep the
                // process alive after shutdown.
                this.listener.IsBackground = true;
            }

            /// <summary>
            /// Occurs when an error occurred.
            /// </summary>
            internal event EventHandler<CallbackErrorEventArgs> ErrorOccurred;

            /// <summary>
            /// Gets the task id.
            /// </summary>
            public TaskId TaskId
            {
                get
                {
                    return this.task;
                }
            }

            /// <summary>
            /// Gets or sets a value indicating whether listening is currently occurring.
            /// </summary>
            private bool Listening
            {
                get
                {
                    lock (this.listenLock)
                    {
                        return this.shouldListen;
                    }
                }

                // Setting false cancels the blocking AerCallbackWait on this handle; setting true
                // pulses the listener if it is parked in Monitor.Wait.
                set
                {
                    lock (this.listenLock)
                    {
                        this.shouldListen = value;
                        if (this.shouldListen)
                        {
                            // Wake up the listener to start listening
                            Monitor.Pulse(this.listenLock);
                        }
                        else
                        {
                            // Cancel a blocking wait
                            ExceptionResolver.ResolveThrow(Wrapper.AerCallbackWaitCancel(this.hAerCtrl.Value));
                        }
                    }
                }
            }

            /// <summary>
            /// Check whether an interrupt can be registered
            /// </summary>
            /// <param name="callbackNumber">The callback number.</param>
            /// <returns></returns>
            internal bool GetCanRegister(int callbackNumber)
            {
                // Check if an event handler has already been registered
                lock (this.registeredCallbacks)
                {
                    // A callback this instance already holds can take more handlers, so it counts
                    // as registrable.
                    if (this.registeredCallbacks.ContainsKey(callbackNumber))
                    {
                        return true;
                    }
                }

                // Check if any other links have registered the interrupt
                int handlerCount = 0;
                ExceptionResolver.ResolveThrow(Wrapper.AerIntCommServiceGetRegisteredInterruptCount(this.hAerCtrl.Value, AerIntCommType_enum.ASYNCEVENT, callbackNumber, (int)this.TaskId, ref handlerCount));
                // Any registration by another link for this number and task blocks this one.
                return handlerCount == 0;
            }

            /// <summary>
            /// Releases all resources used by this <see cref="T:System.ComponentModel.Component" />.
            /// </summary>
            void IDisposable.Dispose()
            {
                this.Dispose(true);
            }

            /// <summary>
            /// Releases unmanaged and - optionally - managed resources
            /// </summary>
            /// <param name="disposing"><b>true</b> to release both managed and unmanaged resources; <b>false</b> to release only unmanaged resources.</param>
            private void Dispose(bool disposing)
            {
                // A second Dispose does nothing; disposed is set only on the managed path.
                if (!this.disposed)
                {
                    if (disposing)
                    {
                        lock (this.registeredCallbacks)
                        {
                            // Stop listening
                            this.Listening = false;

                            // Unregister any active callbacks
                            foreach (int callbackNumber in this.registeredCallbacks.Keys)
                            {
                                // Errors from unregistering are ignored so every number is
                                // attempted and the handle is still released.
                                Wrapper.AerCallbackUnregister(this.hAerCtrl.Value, (int)this.task, callbackNumber);
                            }

                            // Clear all callback registrations
                            this.registeredCallbacks.Clear();

                            // Dispose of handle
                            this.hAerCtrl.Dispose();

                            // Wakeup the listener so that it'll exit
                            this.shouldExit = true;
                            this.Listening = true;
                        }

                        this.disposed = true;
                    }
                }
            }

            /// <summary>
            /// Add a callback registration
            /// </summary>
            /// <param name="callbackNumber">The callback number.</param>
            /// <param name="evt">The callback handler. Overwrite any previous registrations.</param>
            public void AddCallbackRegistration(int callbackNumber, EventHandler<CallbackOccurredEventArgs> evt)
            {
                if (evt == null)
                {
                    throw new ArgumentNullException("handler");
                }

                if (callbackNumber < 0)
                {
                    throw new ArgumentOutOfRangeException("callbackNumber");
                }

                // Initialize the thread if it hasn't been started already
                if (!this.listener.IsAlive)
                {
                    this.listener.Start();
                }

                var error = ErrorData.NoError;

                // If we're already listening for this callback, add the event handler to the list.
                lock (this.registeredCallbacks)
                {
                    // A number already registered with the controller only gets the delegate
                    // combined, with no new controller registration.
                    if (this.registeredCallbacks.ContainsKey(callbackNumber))
                    {
                        this.registeredCallbacks[callbackNumber] += evt;
                        return;
                    }

                    // The wait is cancelled while registering, so the listener is not blocked in
                    // AerCallbackWait on this handle during the call, then resumed after.
                    this.Listening = false;

                    // Register the callback
                    error = Wrapper.AerCallbackRegister(this.hAerCtrl.Value, (int)this.task, callbackNumber);
                    // The number is recorded only on success, so a failed registration leaves no
                    // entry and the error is thrown after the lock is released.
                    if (error.Code == 0)
                    {
                        this.registeredCallbacks.Add(callbackNumber, evt);
                    }

                    this.Listening = true;
                }

                ExceptionResolver.ResolveThrow(error);
            }

            /// <summary>
            /// Remove a callback registration.
            /// </summary>
            /// <param name="callbackNumber">The callback number.</param>
            /// <param name="handler">The callback handler.</param>
            public void RemoveCallbackRegistration(int callbackNumber, EventHandler<CallbackOccurredEventArgs> handler)
            {
                var error = ErrorData.NoError;

                lock (this.registeredCallbacks)
                {
                    // If the callback isn't found, we're done
                    if (!this.registeredCallbacks.ContainsKey(callbackNumber))
                    {
                        return;
                    }

                    // Remove the current handler.
                    this.registeredCallbacks[callbackNumber] -= handler;

                    // If there are no more handlers, remove the callback registration.
                    if (this.registeredCallbacks[callbackNumber] != null && this.registeredCallbacks[callbackNumber].GetInvocationList().Length != 0)
                    {
                        return;
                    }

                    this.Listening = false;

                    error = Wrapper.AerCallbackUnregister(this.hAerCtrl.Value, (int)this.task, callbackNumber);
                    // On failure the entry stays, holding a null delegate, and the error is thrown
                    // after the lock.
                    if (error.Code == 0)
                    {
                        this.registeredCallbacks.Remove(callbackNumber);
                    }

                    this.Listening = true;
                }

                ExceptionResolver.ResolveThrow(error);
            }

            /// <summary>
            /// Sit around waiting for callbacks to come in and fire the appropriate event 
            /// </summary>
            private void listenForCallbacks()
            {
                while (true)
                {
                    // Make sure we should be listening
                    lock (this.listenLock)
                    {
                        // A single Wait is enough because every setter path pulses or cancels
                        // under listenLock, and the loop rechecks shouldExit afterwards.
                        if (!this.shouldListen)
                        {
                            Monitor.Wait(this.listenLock);
                        }
                    }

                    if (this.shouldExit)
                    {
                        // Time to call it quits
                        return;
                    }

                    int taskNumber = 0, callbackNumber = 0;
                    ErrorData error = Wrapper.AerCallbackWait(this.hAerCtrl.Value, ref taskNumber, ref callbackNumber, -1);
                    // A cancel wakes the wait when Listening goes false; continue re-enters the
                    // lock and parks until it turns true again.
                    if (error.Equals(LibraryCallbackWaitCancel))
                    {
                        continue;
                    }

                    if (error.Code != 0)
                    {
                        try
                        {
                            ExceptionResolver.ResolveThrow(error);
                        }
                        catch (Exception e)
                        {
                            // Wait failures go to ErrorOccurred subscribers instead of ending the
                            // listener thread.
                            raiseErrorOccurred(this.controller, new CallbackErrorEventArgs(this.controller, this.TaskId, e));
                            continue;
                        }
                    }

                    lock (this.registeredCallbacks)
                    {
                        // Callbacks with no local registration get no reply here.
                        if (!this.registeredCallbacks.ContainsKey(callbackNumber))
                        {
                            continue;
                        }

                        // Read the callback arguments
                        object[] args;
                        try
                        {
                            args = this.getArguments();
                        }
                        catch (A3200Exception ts)
                        {
                            // Argument read failures are still answered so the waiting program
                            // receives an error instead of waiting indefinitely.
                            Wrapper.AerCallbackReturnVoid(this.hAerCtrl.Value, taskNumber, ts.ErrorCode, 0.0, 0.0);
                            continue;
                        }
                        catch (Exception)
                        {
                            Wrapper.AerCallbackReturnVoid(this.hAerCtrl.Value, taskNumber, new ErrorData(98, 2), 0.0, 0);
                            continue;
                        }

                        // The task number is the task the controller reports for this callback; every
                        // reply below names the same task.
                        var evt = new CallbackOccurredEventArgs(this.hAerCtrl, this.controller, args, (TaskId)taskNumber, callbackNumber);

                        // Handle the callback
                        ErrorData returnError = ErrorData.NoError;
                        double info0 = 0.0;
                        double info1 = 0.0;

                        // A handler exception is turned into an error code sent back with the
                        // reply; it never ends the listener.
                        try
                        {
                            this.registeredCallbacks[callbackNumber](this.controller, evt);

                            info0 = evt.Info0;
                            info1 = evt.Info1;
                        }
                        catch (A3200Exception ex)
                        {
                            returnError = ex.ErrorCode;
                        }
                        catch (Exception)
                        {
                            returnError = new ErrorData(98, 2);
                        }

                        // Return the value to A3200, if necssary
                        TypeCode type = Convert.GetTypeCode(evt.ReturnValue);
                        try
                        {
                            switch (type)
                            {
                                case TypeCode.Double:
                                    ExceptionResolver.ResolveThrow(Wrapper.AerCallbackReturnDouble(this.hAerCtrl.Value, taskNumber, (double)evt.ReturnValue, returnError, info0, info1));
                                    break;
                                case TypeCode.String:
                                    ExceptionResolver.ResolveThrow(Wrapper.AerCallbackReturnString(this.hAerCtrl.Value, taskNumber, ((string)evt.ReturnValue), returnError, info0, info1));
                                    break;
                                case TypeCode.Empty:
                                    ExceptionResolver.ResolveThrow(Wrapper.AerCallbackReturnVoid(this.hAerCtrl.Value, taskNumber, returnError, info0, info1));
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                            // We can't really do very much if we can't return the result of the callback at this point
                        }
                    }
                }
            }

            /// <summary>
            /// Read callback arguments
            /// </summary>
            /// <returns></returns>
            private object[] getArguments()
            {
                int count = 0;
                ExceptionResolver.ResolveThrow(Wrapper.AerCallbackArgsGetCount(this.hAerCtrl.Value, (int)this.task, ref count));

                object[] args = new object[count];
                for (int i = 0; i < count; i++)
                {
                    // Get the callback type
                    int t = 0;
                    ExceptionResolver.ResolveThrow(Wrapper.AerCallbackArgsGetType(this.hAerCtrl.Value, (int)this.task, i, ref t));

                    // Check if it's one of the known types
                    TypeCode c;
                    // TryGetValue leaves c as default(TypeCode), which is TypeCode.Empty, for
                    // unknown codes, so the switch falls to default and stores null.
                    callbackTypeMappings.TryGetValue(t, out c);

                    // Map all unknown types to an object
                    object value = null;

                    // Fill in the data
                    switch (c)
                    {
                        case TypeCode.Int32:
                            int intValue = 0;
                            ExceptionResolver.ResolveThrow(Wrapper.AerCallbackArgsGetDWORD(this.hAerCtrl.Value, (int)this.task, i, ref intValue));
                            value = intValue;
                            break;
                        case TypeCode.Double:
                            double dblValue = 0.0;
                            ExceptionResolver.ResolveThrow(Wrapper.AerCallbackArgsGetDouble(this.hAerCtrl.Value, (int)this.task, i, ref dblValue));
                            value = dblValue;
                            break;
                        case TypeCode.String:
                            // The native call is given a 188-character buffer; longer strings are
                            // limited to that capacity.
                            StringBuilder str = new StringBuilder(188);
                            ExceptionResolver.ResolveThrow(Wrapper.AerCallbackArgsGetString(this.hAerCtrl.Value, (int)this.task, i, str, str.Capacity));
                            value = str.ToString();
                            break;
                        default:
                            break;
                    }

                    args[i] = value;
                }

                return args;
            }

            private void raiseErrorOccurred(object sender, CallbackErrorEventArgs e)
            {
                // Copied to a local so an unsubscribe between the null check and the call cannot
                // cause a NullReferenceException.
                var evt = this.ErrorOccurred;
                if (evt != null)
                {
                    evt(this.controller, e);
                }
            }
        }
    }
}
