/*
 * Unregisters handlers by routing key, undoing both the local table entry and the server-side
 * registration. Each method builds a RoutingKey from a fixed opcode and subcode plus the caller's
 * contextKey. Under registrationList.registrationLock it saves and removes the matching delegate
 * from requestRegistrations (handlers that return an IResponse) or eventRegistrations (handlers
 * with no result). After the lock is released it sends an UnregisterRequest with the same three
 * values through sendHelper.ServerUnregister. If any step throws, the catch block takes the lock
 * again, puts the saved delegate back (or drops the key when none was saved) and rethrows, so a
 * failed unregister leaves that key as it was found.
 */
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Requests.Server;
using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.Communication
{
    public sealed partial class Requester
    {
        public sealed partial class RegistrationList
        {
            public sealed partial class UnregisterHelper
            {
                /// <summary>
                /// Removes the handler registered under opcode 6, subcode 16 for the given context.
                /// For contextKey 5, both the local key and the server request carry (6, 16, 5). No
                /// range check is made on contextKey, so any int, including zero or a negative
                /// value, is used as is.
                /// </summary>
                public void CallbackDataCollectStop(int contextKey)
                {
                    // The opcode and subcode are fixed per method and only the context varies.
                    // Entries for different contexts under the same opcode and subcode are
                    // therefore separate, and only the one for this context is touched.
                    RoutingKey requestKey = new RoutingKey(6, 16, contextKey);
			             // Declared outside the try so the catch block can see whatever
			             // TryGetValue saved. It stays null if the failure comes before the lookup
			             // or if no handler was registered.
			             Func<IRequest, RequestMetadata, IResponse> callback = null;

                    try
                    {
                        // Lookup and removal happen under the same lock, so no other holder of
                        // registrationLock can change this entry between reading it and deleting
                        // it.
                        lock (registrationList.registrationLock)
                        {
                            // When the key is absent, the out value is null. The method still goes
                            // on and asks the server to unregister, so calling it twice sends two
                            // unregister requests.
                            registrationList.requestRegistrations.TryGetValue(requestKey, out callback);
                            // Removing before the server call means the handler is already gone
                            // locally while the request is in flight.
                            registrationList.requestRegistrations.Remove(requestKey);
                        }
                        // Sent outside the lock, so a slow send does not keep other registration
                        // changes waiting. The request is built from the key's own Opcode, Subcode
                        // and ContextKey, so it names exactly the entry just removed.
                        sendHelper.ServerUnregister(new UnregisterRequest(requestKey.Opcode, requestKey.Subcode, requestKey.ContextKey));
                    }
                    catch
                    {
                        // A bare catch handles every exception type, whether it was raised by the
                        // dictionary calls or by the send.
                        lock (registrationList.registrationLock)
                        {
                            // A null callback means nothing was saved, either because no handler
                            // existed or because the failure came before the lookup. In that case
                            // the key is removed rather than set to null.
                            if (callback == null)
                            {
                                registrationList.requestRegistrations.Remove(requestKey);
                            }
                            else
                            {
                                // Writes the saved handler back with the indexer, which adds or
                                // replaces the entry and restores the registration the caller
                                // tried to remove.
                                registrationList.requestRegistrations[requestKey] = callback;
                            }
                        }
                        // Rethrows with a bare throw, so after the rollback the caller sees the
                        // original exception and stack trace.
                        throw;
                    }
                }

                /// <summary>
                /// Same rollback pattern as the method above, with the key fixed at opcode 6,
                /// subcode 17. For contextKey 0 the server is asked to drop (6, 17, 0).
                /// </summary>
                public void CallbackObjectFileLoad(int contextKey)
                {
                    RoutingKey requestKey = new RoutingKey(6, 17, contextKey);
			             Func<IRequest, RequestMetadata, IResponse> callback = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(requestKey, out callback);
                            registrationList.requestRegistrations.Remove(requestKey);
                        }
                        // If this send throws after the local removal, the catch finds the saved
                        // handler in callback and re-adds it. The entry for (6, 17, contextKey) is
                        // present again by the time the exception reaches the caller.
                        sendHelper.ServerUnregister(new UnregisterRequest(requestKey.Opcode, requestKey.Subcode, requestKey.ContextKey));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            if (callback == null)
                            {
                                registrationList.requestRegistrations.Remove(requestKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[requestKey] = callback;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Drops the request handler keyed (6, 18, contextKey). Only requestRegistrations
                /// is touched, so an event handler stored under the same key in eventRegistrations
                /// would be left in place.
                /// </summary>
                public void CallbackFileCount(int contextKey)
                {
                    RoutingKey requestKey = new RoutingKey(6, 18, contextKey);
			             Func<IRequest, RequestMetadata, IResponse> callback = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(requestKey, out callback);
                            registrationList.requestRegistrations.Remove(requestKey);
                        }
                        sendHelper.ServerUnregister(new UnregisterRequest(requestKey.Opcode, requestKey.Subcode, requestKey.ContextKey));
                    }
                    catch
                    {
                        // Taking the lock again for the rollback keeps the restore atomic with
                        // respect to other code that locks registrationLock. The lock taken in the
                        // try has already been released by this point.
                        lock (registrationList.registrationLock)
                        {
                            if (callback == null)
                            {
                                registrationList.requestRegistrations.Remove(requestKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[requestKey] = callback;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Unregisters the request handler at opcode 6, subcode 19. The local delegate type
                /// Func&lt;IRequest, RequestMetadata, IResponse&gt; matches what
                /// requestRegistrations stores, so TryGetValue can hand it back for a rollback.
                /// </summary>
                public void CallbackGetFileName(int contextKey)
                {
                    RoutingKey requestKey = new RoutingKey(6, 19, contextKey);
			             Func<IRequest, RequestMetadata, IResponse> callback = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(requestKey, out callback);
                            registrationList.requestRegistrations.Remove(requestKey);
                        }
                        // The context value passes straight through, so a contextKey of -1 would
                        // produce UnregisterRequest(6, 19, -1) unchanged.
                        sendHelper.ServerUnregister(new UnregisterRequest(requestKey.Opcode, requestKey.Subcode, requestKey.ContextKey));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            if (callback == null)
                            {
                                registrationList.requestRegistrations.Remove(requestKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[requestKey] = callback;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Removes the (6, 20, contextKey) request handler. If the handler was never
                /// registered and the send fails, the catch removes a key that is not there,
                /// leaving the table without that key, as it was before the call.
                /// </summary>
                public void CallbackDirectoryCount(int contextKey)
                {
                    RoutingKey requestKey = new RoutingKey(6, 20, contextKey);
			             Func<IRequest, RequestMetadata, IResponse> callback = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(requestKey, out callback);
                            registrationList.requestRegistrations.Remove(requestKey);
                        }
                        sendHelper.ServerUnregister(new UnregisterRequest(requestKey.Opcode, requestKey.Subcode, requestKey.ContextKey));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            if (callback == null)
                            {
                                registrationList.requestRegistrations.Remove(requestKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[requestKey] = callback;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Uses opcode 6, subcode 21. The saved delegate is kept in the local callback
                /// while the send runs, so the catch re-adds the same handler instance rather than
                /// a new one.
                /// </summary>
                public void CallbackGetDirectoryName(int contextKey)
                {
                    RoutingKey requestKey = new RoutingKey(6, 21, contextKey);
			             Func<IRequest, RequestMetadata, IResponse> callback = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(requestKey, out callback);
                            registrationList.requestRegistrations.Remove(requestKey);
                        }
                        sendHelper.ServerUnregister(new UnregisterRequest(requestKey.Opcode, requestKey.Subcode, requestKey.ContextKey));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            if (callback == null)
                            {
                                registrationList.requestRegistrations.Remove(requestKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[requestKey] = callback;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Key (6, 22, contextKey). Two threads calling this for the same context serialize
                /// only on the dictionary steps. Both may reach ServerUnregister, and the second
                /// one finds callback null.
                /// </summary>
                public void CallbackAppMessageBox(int contextKey)
                {
                    RoutingKey requestKey = new RoutingKey(6, 22, contextKey);
			             Func<IRequest, RequestMetadata, IResponse> callback = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(requestKey, out callback);
                            registrationList.requestRegistrations.Remove(requestKey);
                        }
                        sendHelper.ServerUnregister(new UnregisterRequest(requestKey.Opcode, requestKey.Subcode, requestKey.ContextKey));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            if (callback == null)
                            {
                                registrationList.requestRegistrations.Remove(requestKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[requestKey] = callback;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Key (6, 23, contextKey). For contextKey 3 the server receives
                /// UnregisterRequest(6, 23, 3).
                /// </summary>
                public void CallbackAppMessageDisplay(int contextKey)
                {
                    RoutingKey requestKey = new RoutingKey(6, 23, contextKey);
			             Func<IRequest, RequestMetadata, IResponse> callback = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(requestKey, out callback);
                            registrationList.requestRegistrations.Remove(requestKey);
                        }
                        // Reached only after the lock block exits normally. An exception inside
                        // that block skips the send and goes straight to the rollback.
                        sendHelper.ServerUnregister(new UnregisterRequest(requestKey.Opcode, requestKey.Subcode, requestKey.ContextKey));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            if (callback == null)
                            {
                                registrationList.requestRegistrations.Remove(requestKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[requestKey] = callback;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Key (6, 24, contextKey). The opcode 6 methods in this part run through
                /// consecutive subcodes from 16 to 33, each differing from the one before by one.
                /// </summary>
                public void CallbackAppMessageDisplayDismiss(int contextKey)
                {
                    RoutingKey requestKey = new RoutingKey(6, 24, contextKey);
			             Func<IRequest, RequestMetadata, IResponse> callback = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(requestKey, out callback);
                            registrationList.requestRegistrations.Remove(requestKey);
                        }
                        sendHelper.ServerUnregister(new UnregisterRequest(requestKey.Opcode, requestKey.Subcode, requestKey.ContextKey));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            if (callback == null)
                            {
                                registrationList.requestRegistrations.Remove(requestKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[requestKey] = callback;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Key (6, 25, contextKey). The method returns nothing, so completing without an
                /// exception is the only signal that the local removal succeeded and
                /// ServerUnregister returned.
                /// </summary>
                public void CallbackAppMessageFileOpen(int contextKey)
                {
                    RoutingKey requestKey = new RoutingKey(6, 25, contextKey);
			             Func<IRequest, RequestMetadata, IResponse> callback = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(requestKey, out callback);
                            registrationList.requestRegistrations.Remove(requestKey);
                        }
                        // The send happens once per call. There is no retry here, so after a
                        // failure and rollback the decision to try again rests with the caller.
                        sendHelper.ServerUnregister(new UnregisterRequest(requestKey.Opcode, requestKey.Subcode, requestKey.ContextKey));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            if (callback == null)
                            {
                                registrationList.requestRegistrations.Remove(requestKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[requestKey] = callback;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Key (6, 26, contextKey). If TryGetValue itself throws, callback is still null
                /// and the catch removes the key before rethrowing.
                /// </summary>
                public void CallbackAppMessageFileSave(int contextKey)
                {
                    RoutingKey requestKey = new RoutingKey(6, 26, contextKey);
			             Func<IRequest, RequestMetadata, IResponse> callback = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(requestKey, out callback);
                            registrationList.requestRegistrations.Remove(requestKey);
                        }
                        sendHelper.ServerUnregister(new UnregisterRequest(requestKey.Opcode, requestKey.Subcode, requestKey.ContextKey));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            if (callback == null)
                            {
                                registrationList.requestRegistrations.Remove(requestKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[requestKey] = callback;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Key (6, 27, contextKey). The catch restores the entry only in
                /// requestRegistrations, matching where the try removed it.
                /// </summary>
                public void CallbackAppMessageInputBox(int contextKey)
                {
                    RoutingKey requestKey = new RoutingKey(6, 27, contextKey);
			             Func<IRequest, RequestMetadata, IResponse> callback = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(requestKey, out callback);
                            registrationList.requestRegistrations.Remove(requestKey);
                        }
                        sendHelper.ServerUnregister(new UnregisterRequest(requestKey.Opcode, requestKey.Subcode, requestKey.ContextKey));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            if (callback == null)
                            {
                                registrationList.requestRegistrations.Remove(requestKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[requestKey] = callback;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Key (6, 28, contextKey). For contextKey 12, both the removed dictionary entry
                /// and the server request use (6, 28, 12).
                /// </summary>
                public void CallbackAppMessageLamp(int contextKey)
                {
                    RoutingKey requestKey = new RoutingKey(6, 28, contextKey);
			             Func<IRequest, RequestMetadata, IResponse> callback = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(requestKey, out callback);
                            registrationList.requestRegistrations.Remove(requestKey);
                        }
                        sendHelper.ServerUnregister(new UnregisterRequest(requestKey.Opcode, requestKey.Subcode, requestKey.ContextKey));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            if (callback == null)
                            {
                                registrationList.requestRegistrations.Remove(requestKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[requestKey] = callback;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Key (6, 29, contextKey). Nothing here checks who registered the handler; which
                /// entry is removed is decided only by the key.
                /// </summary>
                public void CallbackAppMessageMenu(int contextKey)
                {
                    RoutingKey requestKey = new RoutingKey(6, 29, contextKey);
			             Func<IRequest, RequestMetadata, IResponse> callback = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(requestKey, out callback);
                            registrationList.requestRegistrations.Remove(requestKey);
                        }
                        sendHelper.ServerUnregister(new UnregisterRequest(requestKey.Opcode, requestKey.Subcode, requestKey.ContextKey));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            if (callback == null)
                            {
                                registrationList.requestRegistrations.Remove(requestKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[requestKey] = callback;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Key (6, 30, contextKey). This is the first of three consecutive subcodes, 30 to
                /// 32, that follow the same request-handler rollback.
                /// </summary>
                public void CallbackAppFrequencyResponseTriggerSinusoid(int contextKey)
                {
                    RoutingKey requestKey = new RoutingKey(6, 30, contextKey);
			             Func<IRequest, RequestMetadata, IResponse> callback = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            // TryGetValue and Remove are two calls but run inside one lock, so
                            // together they act as a single take-and-delete of the entry.
                            registrationList.requestRegistrations.TryGetValue(requestKey, out callback);
                            registrationList.requestRegistrations.Remove(requestKey);
                        }
                        sendHelper.ServerUnregister(new UnregisterRequest(requestKey.Opcode, requestKey.Subcode, requestKey.ContextKey));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            if (callback == null)
                            {
                                registrationList.requestRegistrations.Remove(requestKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[requestKey] = callback;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Key (6, 31, contextKey). It differs from its neighbours only in the subcode
                /// passed to RoutingKey.
                /// </summary>
                public void CallbackAppFrequencyResponseTriggerMultisine(int contextKey)
                {
                    RoutingKey requestKey = new RoutingKey(6, 31, contextKey);
			             Func<IRequest, RequestMetadata, IResponse> callback = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(requestKey, out callback);
                            registrationList.requestRegistrations.Remove(requestKey);
                        }
                        sendHelper.ServerUnregister(new UnregisterRequest(requestKey.Opcode, requestKey.Subcode, requestKey.ContextKey));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            if (callback == null)
                            {
                                registrationList.requestRegistrations.Remove(requestKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[requestKey] = callback;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Key (6, 32, contextKey). For contextKey 1 the rollback, if needed, writes the
                /// handler back under (6, 32, 1).
                /// </summary>
                public void CallbackAppFrequencyResponseTriggerWhiteNoise(int contextKey)
                {
                    RoutingKey requestKey = new RoutingKey(6, 32, contextKey);
			             Func<IRequest, RequestMetadata, IResponse> callback = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(requestKey, out callback);
                            registrationList.requestRegistrations.Remove(requestKey);
                        }
                        sendHelper.ServerUnregister(new UnregisterRequest(requestKey.Opcode, requestKey.Subcode, requestKey.ContextKey));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            if (callback == null)
                            {
                                registrationList.requestRegistrations.Remove(requestKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[requestKey] = callback;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Key (6, 33, contextKey), the last opcode 6 entry here. Like the others, it
                /// returns nothing and reports failure only by rethrowing.
                /// </summary>
                public void CallbackDataCollectionFileDone(int contextKey)
                {
                    RoutingKey requestKey = new RoutingKey(6, 33, contextKey);
			             Func<IRequest, RequestMetadata, IResponse> callback = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(requestKey, out callback);
                            registrationList.requestRegistrations.Remove(requestKey);
                        }
                        sendHelper.ServerUnregister(new UnregisterRequest(requestKey.Opcode, requestKey.Subcode, requestKey.ContextKey));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            if (callback == null)
                            {
                                registrationList.requestRegistrations.Remove(requestKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[requestKey] = callback;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Opcode 7 starts here. Subcode 1 is still a request handler in
                /// requestRegistrations, unlike the next three methods under the same opcode, which
                /// work on eventRegistrations.
                /// </summary>
                public void ClientExclusiveClientType(int contextKey)
                {
                    RoutingKey requestKey = new RoutingKey(7, 1, contextKey);
			             Func<IRequest, RequestMetadata, IResponse> callback = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(requestKey, out callback);
                            registrationList.requestRegistrations.Remove(requestKey);
                        }
                        sendHelper.ServerUnregister(new UnregisterRequest(requestKey.Opcode, requestKey.Subcode, requestKey.ContextKey));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            if (callback == null)
                            {
                                registrationList.requestRegistrations.Remove(requestKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[requestKey] = callback;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Unregisters an event handler keyed (7, 2, contextKey). The flow matches the
                /// request methods, but the saved delegate is an Action&lt;IEvent,
                /// RequestMetadata&gt;, and the lookup, removal and rollback all use
                /// eventRegistrations.
                /// </summary>
                public void ClientOnServerHeartbeat(int contextKey)
                {
                    RoutingKey eventKey = new RoutingKey(7, 2, contextKey);
			             // Typed to match eventRegistrations, so TryGetValue can return the stored
			             // event handler for a possible rollback.
			             Action<IEvent, RequestMetadata> callback = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.eventRegistrations.TryGetValue(eventKey, out callback);
                            registrationList.eventRegistrations.Remove(eventKey);
                        }
                        // The server-side unregister uses the same UnregisterRequest type for
                        // events as for requests. Only the three key values tell them apart.
                        sendHelper.ServerUnregister(new UnregisterRequest(eventKey.Opcode, eventKey.Subcode, eventKey.ContextKey));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            if (callback == null)
                            {
                                registrationList.eventRegistrations.Remove(eventKey);
                            }
                            else
                            {
                                registrationList.eventRegistrations[eventKey] = callback;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Event handler keyed (7, 3, contextKey). A missing entry still results in
                /// UnregisterRequest(7, 3, contextKey) being sent.
                /// </summary>
                public void ClientOnClientLogIn(int contextKey)
                {
                    RoutingKey eventKey = new RoutingKey(7, 3, contextKey);
			             Action<IEvent, RequestMetadata> callback = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.eventRegistrations.TryGetValue(eventKey, out callback);
                            registrationList.eventRegistrations.Remove(eventKey);
                        }
                        sendHelper.ServerUnregister(new UnregisterRequest(eventKey.Opcode, eventKey.Subcode, eventKey.ContextKey));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // Null here also covers a failure raised by TryGetValue before it
                            // assigned anything.
                            if (callback == null)
                            {
                                registrationList.eventRegistrations.Remove(eventKey);
                            }
                            else
                            {
                                registrationList.eventRegistrations[eventKey] = callback;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Event handler keyed (7, 4, contextKey), the last of the opcode 7 event keys in
                /// this part.
                /// </summary>
                public void ClientOnClientLogOut(int contextKey)
                {
                    RoutingKey eventKey = new RoutingKey(7, 4, contextKey);
			             Action<IEvent, RequestMetadata> callback = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.eventRegistrations.TryGetValue(eventKey, out callback);
                            registrationList.eventRegistrations.Remove(eventKey);
                        }
                        sendHelper.ServerUnregister(new UnregisterRequest(eventKey.Opcode, eventKey.Subcode, eventKey.ContextKey));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            if (callback == null)
                            {
                                registrationList.eventRegistrations.Remove(eventKey);
                            }
                            else
                            {
                                registrationList.eventRegistrations[eventKey] = callback;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Opcode 8 request handlers start here with subcode 1. The key (8, 1, contextKey)
                /// is removed from requestRegistrations, and then the server is asked to drop it.
                /// </summary>
                public void SequenceStartAndInitialize(int contextKey)
                {
                    RoutingKey requestKey = new RoutingKey(8, 1, contextKey);
			             Func<IRequest, RequestMetadata, IResponse> callback = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(requestKey, out callback);
                            registrationList.requestRegistrations.Remove(requestKey);
                        }
                        // If this send fails, the handler saved at (8, 1, contextKey) goes back
                        // into requestRegistrations before the exception propagates.
                        sendHelper.ServerUnregister(new UnregisterRequest(requestKey.Opcode, requestKey.Subcode, requestKey.ContextKey));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            if (callback == null)
                            {
                                registrationList.requestRegistrations.Remove(requestKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[requestKey] = callback;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Request handler keyed (8, 2, contextKey). For contextKey 7, the local entry (8,
                /// 2, 7) is removed and UnregisterRequest(8, 2, 7) is sent; if that send fails, the
                /// entry is put back.
                /// </summary>
                public void SequenceResetAndInitialize(int contextKey)
                {
                    RoutingKey requestKey = new RoutingKey(8, 2, contextKey);
			             Func<IRequest, RequestMetadata, IResponse> callback = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(requestKey, out callback);
                            registrationList.requestRegistrations.Remove(requestKey);
                        }
                        sendHelper.ServerUnregister(new UnregisterRequest(requestKey.Opcode, requestKey.Subcode, requestKey.ContextKey));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            if (callback == null)
                            {
                                registrationList.requestRegistrations.Remove(requestKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[requestKey] = callback;
                            }
                        }
                        // After a rollback the table holds the saved handler again, so the caller
                        // can repeat the same call.
                        throw;
                    }
                }

            }
        }
    }
}
