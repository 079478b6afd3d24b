using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Requests.Server;
using System;

namespace Garvaren.Automation1.Communication
{
    public sealed partial class Requester
    {
        public sealed partial class RegistrationList
        {
            public sealed partial class UnregisterHelper
            {
                #region Methods
                /// <summary>
                /// <para>
                /// Remove the object file breakpoint
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow two components of AeroScript to be registered simultaneously.  Although not currently used by the server,
                /// object libraries and the AeroScript preprocessor must ultimately maintain unique keys to differentiate different
                /// file contents.
                /// </param>
                public void SmcObjectFileDeleteBreakpoint(int contextKey)
                {
                    // Every method here uses opcode 3 and differs only in subcode, so a key is
                    // unique per method and contextKey. Called with contextKey 7, this touches
                    // only (3, 92, 7) and leaves (3, 92, 8) and (3, 93, 7) alone. contextKey is
                    // passed through unchecked, so 0 and negative values are used as given.
                    RoutingKey key = new RoutingKey(3, 92, contextKey);

                    // Declared outside the lock so that the catch block can still reach the
                    // captured handler.
                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    // Reading and removing happen under one lock, so the captured handler is
                    // exactly the one removed.
                    lock (registrationList.registrationLock)
                    {
                        // registration stays null when no handler is stored under the key. That
                        // null later decides whether a failed server call restores a handler or
                        // leaves the key empty.
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        // The handler is dropped locally before the server is told. From here on
                        // the local table no longer holds it, even while the server call is still
                        // in flight.
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    // The server call runs outside the lock, so a slow or failing round trip does
                    // not hold up other threads waiting on registrationLock.
                    try
                    {
                        // The server is addressed by the same opcode, subcode and contextKey
                        // triple as the local table, so both sides drop the same entry. The call
                        // is made even when no local handler was found.
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        // The server call failed, so the registration is taken to still stand on
                        // the server. The local table is put back to what this call found so that
                        // both sides keep matching. The lock is taken again because other threads
                        // may have changed the table while the call ran.
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // Indexer assignment is used instead of Add because another thread
                                // may have stored a handler under this key while the lock was
                                // released. Add would throw on that duplicate; the indexer
                                // overwrites it with the captured handler.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                // No handler was found at the start, so the rollback state for
                                // this key is no entry at all.
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        // throw; rethrows the original exception with its stack trace, so the
                        // caller sees the server failure after the local table has been restored.
                        // The method returns normally only when the server call did not throw.
                        throw;
                    }
                }

                /// <summary>
                /// <para>
                /// Remove the task level step
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow two components of AeroScript to be run simultaneously.  Although not currently used by the server, object libraries and the
                /// AeroScript preprocessor must ultimately maintain unique keys to differentiate different file contents.
                /// </param>
                public void SmcTaskStep(int contextKey)
                {
                    // Subcode 93. SmcTaskStep(2) drops only (3, 93, 2), and a step handler under
                    // another contextKey stays registered.
                    RoutingKey key = new RoutingKey(3, 93, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    try
                    {
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // The captured handler goes back only on failure, and it
                                // overwrites anything stored under the key meanwhile.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                // No handler was found earlier, so the key is left with no entry.
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// <para>
                /// List existing breakpoints
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow two components of AeroScript to be registered simultaneously.  Although not currently used by the server,
                /// object libraries and the AeroScript preprocessor must ultimately maintain unique keys to differentiate different
                /// file contents.
                /// </param>
                public void SmcObjectFileListBreakpoints(int contextKey)
                {
                    // Subcode 94. A call with contextKey 0 drops only (3, 94, 0), because 0 is an
                    // ordinary key value here.
                    RoutingKey key = new RoutingKey(3, 94, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    try
                    {
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // Same rollback as in the other methods: the handler taken out
                                // above is written back over any newer entry.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// <para>
                /// Test beckhoff bus bandwidth
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow the context to be routed to the appropriate pane, process, or other registrant.
                /// </param>
                public void SmcTestBandwidth(int contextKey)
                {
                    // Subcode 96, with 95 skipped between this and the breakpoint listing.
                    // SmcTestBandwidth(4) drops only (3, 96, 4).
                    RoutingKey key = new RoutingKey(3, 96, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    try
                    {
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // Restores the captured handler so that the local table again
                                // agrees with the server, which refused the removal.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// <para>
                /// Get a debug dump of controller status
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow the context to be routed to the appropriate pane, process, or other registrant.
                /// </param>
                public void SmcStatusGetSmcDebugData(int contextKey)
                {
                    // Subcode 97. SmcStatusGetSmcDebugData(1) drops only (3, 97, 1).
                    RoutingKey key = new RoutingKey(3, 97, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    try
                    {
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // Write-back of the handler removed above, done under the same
                                // lock as the removal.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// <para>
                /// Measure controller performance data
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow the context to be routed to the appropriate pane, process, or other registrant.
                /// </param>
                public void SmcInfoGetStopwatches(int contextKey)
                {
                    // Subcode 98. SmcInfoGetStopwatches(3) drops only (3, 98, 3).
                    RoutingKey key = new RoutingKey(3, 98, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    try
                    {
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // The handler captured before the server call is put back because
                                // that call failed.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// <para>
                /// Clear controller timing statistics
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow the context to be routed to the appropriate pane, process, or other registrant.
                /// </param>
                public void SmcInfoReset(int contextKey)
                {
                    // Subcode 99. SmcInfoReset(-1) drops only (3, 99, -1), because negative keys
                    // are not rejected.
                    RoutingKey key = new RoutingKey(3, 99, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    try
                    {
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // A failed server call leaves the handler registered locally, as
                                // it was before this method ran.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// <para>
                /// Get the object's current memory usage
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow the context to be routed to the appropriate pane, process, or other registrant.
                /// </param>
                public void SmcObjectFileGetMemory(int contextKey)
                {
                    // Subcode 100. SmcObjectFileGetMemory(5) drops only (3, 100, 5).
                    RoutingKey key = new RoutingKey(3, 100, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    try
                    {
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // Puts the captured handler back, overwriting any entry added
                                // while the lock was free.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// <para>
                /// Remove all object file breakpoints
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow two components of AeroScript to be registered simultaneously.  Although not currently used by the server,
                /// object libraries and the AeroScript preprocessor must ultimately maintain unique keys to differentiate different
                /// file contents.
                /// </param>
                public void SmcObjectFileDeleteAllBreakpoints(int contextKey)
                {
                    // Subcode 101, distinct from 92, so removing all-breakpoints handling leaves
                    // single-breakpoint removal registered.
                    RoutingKey key = new RoutingKey(3, 101, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    try
                    {
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // Rollback to the captured handler after the server call threw.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// <para>
                /// Remove all task object breakpoints
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow two components of AeroScript to be registered simultaneously.  Although not currently used by the server,
                /// object libraries and the AeroScript preprocessor must ultimately maintain unique keys to differentiate different
                /// file contents.
                /// </param>
                public void SmcTaskDeleteAllBreakpoints(int contextKey)
                {
                    // Subcode 102. This is the task-level counterpart of subcode 101, and each is
                    // withdrawn on its own.
                    RoutingKey key = new RoutingKey(3, 102, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    try
                    {
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // The handler taken out above is restored because the server still
                                // holds the registration.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// <para>
                /// Get the current callstack of the task
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow two components of AeroScript to be registered simultaneously.  Although not currently used by the server,
                /// object libraries and the AeroScript preprocessor must ultimately maintain unique keys to differentiate different
                /// file contents.
                /// </param>
                public void SmcTaskGetCallstack(int contextKey)
                {
                    // Subcode 103. SmcTaskGetCallstack(6) drops only (3, 103, 6).
                    RoutingKey key = new RoutingKey(3, 103, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    try
                    {
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // Write-back under the lock, mirroring the removal at the top of
                                // the method.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// <para>
                /// Execute a motion command, wait for it to complete.
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow two components of AeroScript to be run simultaneously.  Although not currently used by the server, object libraries and the
                /// AeroScript preprocessor must ultimately maintain unique keys to differentiate different file contents.
                /// </param>
                public void SmcAsyncExecuteBlockCommand(int contextKey)
                {
                    // Subcode 105, with 104 skipped. SmcAsyncExecuteBlockCommand(2) drops only (3,
                    // 105, 2).
                    RoutingKey key = new RoutingKey(3, 105, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    try
                    {
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // Restores the captured handler after the failed server call.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// <para>
                /// Set the channel mappings per node
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow two components of AeroScript to be run simultaneously.  Although not currently used by the server, object libraries and the
                /// AeroScript preprocessor must ultimately maintain unique keys to differentiate different file contents.
                /// </param>
                public void SmcAsyncSetNodeChannels(int contextKey)
                {
                    // Subcode 106. SmcAsyncSetNodeChannels(9) drops only (3, 106, 9).
                    RoutingKey key = new RoutingKey(3, 106, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    try
                    {
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // The handler removed above is written back, overwriting any entry
                                // stored meanwhile.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// <para>
                /// Blink SMC leds on all nodes
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow two components of AeroScript to be run simultaneously.  Although not currently used by the server, object libraries and the
                /// AeroScript preprocessor must ultimately maintain unique keys to differentiate different file contents.
                /// </param>
                public void SmcAsyncBlinkDrives(int contextKey)
                {
                    // Subcode 107. SmcAsyncBlinkDrives(1) drops only (3, 107, 1).
                    RoutingKey key = new RoutingKey(3, 107, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    try
                    {
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // Failure path: the local table regains the handler it had on
                                // entry.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// <para>
                /// Execute a motion command on a specific axis in a task, with two arguments.
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow two components of AeroScript to be run simultaneously.  Although not currently used by the server, object libraries and the
                /// AeroScript preprocessor must ultimately maintain unique keys to differentiate different file contents.
                /// </param>
                public void SmcAsyncCommandWithArguments(int contextKey)
                {
                    // Subcode 108. SmcAsyncCommandWithArguments(4) drops only (3, 108, 4).
                    RoutingKey key = new RoutingKey(3, 108, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    try
                    {
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // Rollback to the captured handler, so the local and server sides
                                // stay in step.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// <para>
                /// Get the drive's current port number (always displayed as an integer value)
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow the context to be routed to the appropriate pane, process, or other registrant.
                /// </param>
                public void SmcAsyncGetDrivePortNumber(int contextKey)
                {
                    // Subcode 109. SmcAsyncGetDrivePortNumber(2) drops only (3, 109, 2).
                    RoutingKey key = new RoutingKey(3, 109, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    try
                    {
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // Puts back the handler taken out before the server call.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// <para>
                /// Get a bit mask describing the axes alive on the drive
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow the context to be routed to the appropriate pane, process, or other registrant.
                /// </param>
                public void SmcAsyncGetAliveAxesMask(int contextKey)
                {
                    // Subcode 110. SmcAsyncGetAliveAxesMask(3) drops only (3, 110, 3).
                    RoutingKey key = new RoutingKey(3, 110, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    try
                    {
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // Restores the captured handler because the server did not accept
                                // the removal.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// <para>
                /// Get the number of alive nodes
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow the context to be routed to the appropriate pane, process, or other registrant.
                /// </param>
                public void SmcAsyncGetNumberOfAliveNodes(int contextKey)
                {
                    // Subcode 111. SmcAsyncGetNumberOfAliveNodes(8) drops only (3, 111, 8).
                    RoutingKey key = new RoutingKey(3, 111, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    try
                    {
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // Write-back of the captured handler under registrationLock.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// <para>
                /// Send an arbitrary command to the drives with optional arguments, blocking until the command is received
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow the context to be routed to the appropriate pane, process, or other registrant.
                /// </param>
                public void SmcAsyncCardSendCommand(int contextKey)
                {
                    // Subcode 112. SmcAsyncCardSendCommand(5) drops only (3, 112, 5).
                    RoutingKey key = new RoutingKey(3, 112, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    try
                    {
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // The handler is restored so that a failed unregistration leaves
                                // the client as it was.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// <para>
                /// Write an encrypted firmware file to all the drives in the controller.
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow the context to be routed to the appropriate pane, process, or other registrant.
                /// </param>
                public void SmcAsyncCardWriteFirmware(int contextKey)
                {
                    // Subcode 113. SmcAsyncCardWriteFirmware(1) drops only (3, 113, 1).
                    RoutingKey key = new RoutingKey(3, 113, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    try
                    {
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // The captured firmware handler goes back after the server call
                                // threw.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// <para>
                /// Get the drive timers
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow the context to be routed to the appropriate pane, process, or other registrant.
                /// </param>
                public void SmcStatusGetDriveTimers(int contextKey)
                {
                    // Subcode 114. SmcStatusGetDriveTimers(2) drops only (3, 114, 2).
                    RoutingKey key = new RoutingKey(3, 114, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    try
                    {
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // Rollback to the handler captured at the start of the method.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// <para>
                /// Set the 'virtual hardware' configuration for the drive.
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow the context to be routed to the appropriate pane, process, or other registrant.
                /// </param>
                public void SmcResetSetVirtualDriveConfiguration(int contextKey)
                {
                    // Subcode 115. SmcResetSetVirtualDriveConfiguration(3) drops only (3, 115, 3).
                    RoutingKey key = new RoutingKey(3, 115, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    try
                    {
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // Puts the captured handler back, overwriting any newer entry
                                // under this key.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// <para>
                /// Read data from a specified location in drive memory.
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow two components of AeroScript to be registered simultaneously.  Although not currently used by the server,
                /// object libraries and the AeroScript preprocessor must ultimately maintain unique keys to differentiate different
                /// file contents.
                /// </param>
                public void SmcDriveMemoryRead(int contextKey)
                {
                    // Subcode 117, with 116 skipped. Read and write of drive memory use separate
                    // subcodes and are withdrawn independently.
                    RoutingKey key = new RoutingKey(3, 117, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    try
                    {
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // Restores the read handler after the failed server call.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// <para>
                /// Writes data to a specified location in drive memory.
                /// </para>
                /// </summary>
                /// <param name="contextKey">
                /// Allow two components of AeroScript to be registered simultaneously.  Although not currently used by the server,
                /// object libraries and the AeroScript preprocessor must ultimately maintain unique keys to differentiate different
                /// file contents.
                /// </param>
                public void SmcDriveMemoryWrite(int contextKey)
                {
                    // Subcode 118. SmcDriveMemoryWrite(4) drops only (3, 118, 4), and the read
                    // handler under 117 stays registered.
                    RoutingKey key = new RoutingKey(3, 118, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> registration = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(key, out registration);
                        registrationList.requestRegistrations.Remove(key);                       
                    }
                    try
                    {
                        sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));                       
                    }
                    catch (Exception)
                    {
                        lock (registrationList.registrationLock)
                        {
                            if(registration != null)
                            {
                                // Restores the write handler after the failed server call.
                                registrationList.requestRegistrations[key] = registration;
                            }
                            else
                            {
                                registrationList.requestRegistrations.Remove(key);
                            }
                        }
                        throw;
                    }
                }
                #endregion Methods
            }
        }
    }
}
