/*
 * Removes single request handlers from a shared registration table and tells the server to drop
 * the matching registration, with one public method per fixed opcode and subcode pair. Every
 * method builds a routing key from opcode 3, its own subcode literal and the caller's context key.
 * Under the registration list's lock it saves the current handler for that key and removes it.
 * After the lock is released it sends an unregister request carrying the same three values through
 * the send helper. If anything in the try block throws, the saved handler is written back, or the
 * key is left absent if none was saved, and the exception is rethrown.
 */
using Garvaren.Automation1.Communication.ClientServer;
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace Garvaren.Automation1.Communication
{
    public sealed partial class Requester
    {
        public sealed partial class RegistrationList
        {
            public sealed partial class UnregisterHelper
            {
                /// <summary>
                /// Unregisters the handler for subcode 64 under opcode 3 for one context key, first
                /// locally and then on the server, and rolls the local change back if any step
                /// throws.
                /// </summary>
                public void SmcResetStartParameterDownload(int contextKey)
                {
                    // Only an entry stored under an equal key is affected. For example, contextKey
                    // 5 gives the key (3, 64, 5), and a handler stored under (3, 64, 6) is left
                    // untouched.
                    RoutingKey routingKey = new RoutingKey(3, 64, contextKey);
                    // Holds the handler found before removal so the catch block can restore it. It
                    // stays null when nothing was registered for this key.
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        // TryGetValue and Remove run inside one lock, so no other code locking the
                        // same object can change this key between reading the old handler and
                        // removing it.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            // Removing a key that is not present changes nothing, so a key that
                            // was never registered still goes on to the server call.
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // The request reads opcode, subcode and context key back from routingKey,
                        // so the local removal and the server request name the same registration.
                        // This call runs outside the lock, so other threads can use the
                        // registration list while it waits.
                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // A bare catch takes every exception type, including one thrown while
                        // reading or removing the entry. It reacquires the lock before touching
                        // the table again.
                        lock (this.registrationList.registrationLock)
                        {
                            // A null saved handler means there was nothing to put back, or the key
                            // held null. In that case the key is removed rather than stored with a
                            // null value.
                            if (existingHandler == null)
                            {
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                // Indexer assignment adds or overwrites, so the saved handler is
                                // back under the key whether or not the key is present at this
                                // point.
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        // A bare throw rethrows the original exception with its stack trace
                        // intact, after the table has been rolled back.
                        throw;
                    }
                }
                /// <summary>
                /// Same remove-then-notify sequence for subcode 65. It returns normally only if the
                /// server call does not throw.
                /// </summary>
                public void SmcResetEndParameterDownload(int contextKey)
                {
                    // With contextKey 12 the key is (3, 65, 12). A handler registered for (3, 64,
                    // 12) is a different entry and stays in place.
                    RoutingKey routingKey = new RoutingKey(3, 65, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // If TryGetValue finds nothing, existingHandler keeps null, and the
                            // rollback path later removes the key instead of restoring anything.
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // The local entry is already gone while this request is in flight; it
                        // reappears only if the request throws.
                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // On failure the rollback keeps the key absent if it was absent
                            // before, and restores the handler if one was present.
                            if (existingHandler == null)
                            {
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Unregisters the handler for subcode 66 and the given context key. The method has
                /// no return value, so success shows only as returning without an exception.
                /// </summary>
                public void SmcResetSetOneWireConfiguration(int contextKey)
                {
                    // Any int is accepted as contextKey, including zero and negative values; no
                    // range check happens before the key is built.
                    RoutingKey routingKey = new RoutingKey(3, 66, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // If this call throws, the handler removed above is restored before the
                        // exception leaves the method, so a caller can retry with the same context
                        // key.
                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (existingHandler == null)
                            {
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                // Example: handler H is stored under (3, 66, contextKey) and the
                                // server call throws. H is saved by TryGetValue, removed, then
                                // written back here, so the table again holds H.
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Handles subcode 69 with the same save, remove, notify and rollback steps.
                /// </summary>
                public void SmcResetFinalize(int contextKey)
                {
                    RoutingKey routingKey = new RoutingKey(3, 69, contextKey);
                    // Declared before the try block so the catch block can read it. A local
                    // declared inside try would be out of scope in catch.
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // A new request object is built on each call from routingKey's properties
                        // rather than from the literals. Changing the key literal therefore
                        // updates both the local removal and the server request.
                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (existingHandler == null)
                            {
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Removes the subcode 70 registration for one context key, locally and on the
                /// server.
                /// </summary>
                public void SmcCTransformationInitialize(int contextKey)
                {
                    RoutingKey routingKey = new RoutingKey(3, 70, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        // The lock object belongs to the registration list. It serializes these
                        // steps with any other code that locks the same object on that list.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // Calling this twice with the same key removes nothing locally the second
                        // time, but it still sends a server request each time.
                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (existingHandler == null)
                            {
                                // Also reached when the exception came before TryGetValue assigned
                                // a handler. existingHandler is then still null, and the key ends
                                // up absent.
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Subcode 71 variant of the unregister pattern, for the given context key.
                /// </summary>
                public void SmcCTransformationLoadModule(int contextKey)
                {
                    // Example: contextKey 0 gives the key (3, 71, 0), and the server request then
                    // carries opcode 3, subcode 71 and context key 0.
                    RoutingKey routingKey = new RoutingKey(3, 71, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // This is a separate lock acquisition from the one in the try block, taken
                        // only on failure. The table is therefore changed under the lock in both
                        // the normal path and the rollback path.
                        lock (this.registrationList.registrationLock)
                        {
                            if (existingHandler == null)
                            {
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Undoes the registration for subcode 72 and the given context key.
                /// </summary>
                public void SmcCTransformationCleanup(int contextKey)
                {
                    RoutingKey routingKey = new RoutingKey(3, 72, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // The old handler must be read before Remove, because after removal
                            // the entry can no longer be looked up to save it.
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (existingHandler == null)
                            {
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        // The exception still reaches the caller after rollback, so a failure here
                        // is never swallowed.
                        throw;
                    }
                }
                /// <summary>
                /// Subcode 73 variant of the same unregister-with-rollback pattern.
                /// </summary>
                public void SmcGalvoCalibrationAllocate(int contextKey)
                {
                    // Only the subcode literal differs between these methods. Opcode 3 and the
                    // role of the contextKey argument are the same in all of them.
                    RoutingKey routingKey = new RoutingKey(3, 73, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // ServerUnregister is called once per call of this method, whether or not
                        // a local handler existed.
                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (existingHandler == null)
                            {
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Removes the handler for subcode 74 and one context key, then asks the server to
                /// drop it.
                /// </summary>
                public void SmcGalvoCalibrationFree(int contextKey)
                {
                    RoutingKey routingKey = new RoutingKey(3, 74, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            // After this line the local table has no entry for (3, 74,
                            // contextKey), whatever it held before.
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (existingHandler == null)
                            {
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                // Puts back the same delegate instance that TryGetValue returned,
                                // not a copy or a new delegate.
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Subcode 75 variant, for the given context key.
                /// </summary>
                public void SmcGalvoCalibrationSetData(int contextKey)
                {
                    // Example: contextKey 42 gives the key (3, 75, 42), and the server request
                    // carries these same three values.
                    RoutingKey routingKey = new RoutingKey(3, 75, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // An exception from building the request object and one from sending it
                        // both lead to the same rollback below.
                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (existingHandler == null)
                            {
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Unregisters subcode 76 for the given context key, locally first and then on the
                /// server.
                /// </summary>
                public void SmcGalvoCalibrationEnable(int contextKey)
                {
                    RoutingKey routingKey = new RoutingKey(3, 76, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // If the key maps to a null handler, the saved value is null, and the
                            // catch block treats it the same as an absent key.
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // The server is told only after the local removal has finished and the
                        // lock has been released.
                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (existingHandler == null)
                            {
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Returns no value. It only unregisters the handler for subcode 77 and the given
                /// context key.
                /// </summary>
                public void SmcGalvoCalibrationIsDownloaded(int contextKey)
                {
                    // Example: contextKey 3 gives the key (3, 77, 3). The first and last values
                    // are equal here only by chance of the argument.
                    RoutingKey routingKey = new RoutingKey(3, 77, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // A failure here leaves the local table as it was before this method ran,
                        // apart from the restore step below.
                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (existingHandler == null)
                            {
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Returns no value. It unregisters the handler for subcode 78 and the given
                /// context key, following the same steps.
                /// </summary>
                public void SmcGalvoCalibrationIsEnabled(int contextKey)
                {
                    RoutingKey routingKey = new RoutingKey(3, 78, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // The out argument overwrites the null initial value only when a
                            // handler is found for this key.
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (existingHandler == null)
                            {
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        // The rethrow comes after the lock block ends, so the lock is already
                        // released when the exception propagates.
                        throw;
                    }
                }
                /// <summary>
                /// Subcode 79 variant. It removes the local handler and then sends the matching
                /// server unregister request.
                /// </summary>
                public void SmcObjectFileAllocate(int contextKey)
                {
                    // Example: contextKey 7 gives the key (3, 79, 7). Only an entry stored under
                    // an equal key is read and removed.
                    RoutingKey routingKey = new RoutingKey(3, 79, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (existingHandler == null)
                            {
                                // The key was already removed in the try block. This second
                                // removal makes sure the table ends without an entry for the key.
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Unregisters subcode 80 for one context key, with rollback on failure.
                /// </summary>
                public void SmcObjectFileFree(int contextKey)
                {
                    RoutingKey routingKey = new RoutingKey(3, 80, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // Reached only if TryGetValue and Remove completed without throwing, so
                        // existingHandler now reflects what the table held.
                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (existingHandler == null)
                            {
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                // Reinstates the pre-call handler for (3, 80, contextKey) after a
                                // failed server call.
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Subcode 81 variant of the same pattern.
                /// </summary>
                public void SmcObjectFileLoadBinary(int contextKey)
                {
                    // Example: contextKey 100 gives the key (3, 81, 100).
                    RoutingKey routingKey = new RoutingKey(3, 81, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // Once this call returns normally, both the local entry and the server
                        // registration for this key have been asked to go. The method then simply
                        // returns.
                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (existingHandler == null)
                            {
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Removes the subcode 82 handler for the given context key locally and on the
                /// server.
                /// </summary>
                public void SmcTaskAssociateProgram(int contextKey)
                {
                    RoutingKey routingKey = new RoutingKey(3, 82, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // The saved value is used only if something later in the try block
                            // throws. On success it is discarded when the method returns.
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (existingHandler == null)
                            {
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        // Rethrows the caught exception unchanged after restoring the table.
                        throw;
                    }
                }
                /// <summary>
                /// Subcode 83 variant of the unregister pattern, for one context key.
                /// </summary>
                public void SmcTaskDisassociateProgram(int contextKey)
                {
                    // Example: contextKey 9 gives the key (3, 83, 9), which differs from the
                    // subcode 82 key for the same context only in the subcode.
                    RoutingKey routingKey = new RoutingKey(3, 83, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // The unregister request is sent even when no local handler existed, so
                        // the server side is asked to drop the registration regardless of local
                        // state.
                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (existingHandler == null)
                            {
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Unregisters subcode 84 for the given context key.
                /// </summary>
                public void SmcTaskStart(int contextKey)
                {
                    RoutingKey routingKey = new RoutingKey(3, 84, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // If the server call fails, the catch block below restores the local
                        // handler that was removed just above.
                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (existingHandler == null)
                            {
                                // With no saved handler, the key stays absent after the failure,
                                // just as it was before the call.
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Subcode 85 variant, with the same rollback on failure.
                /// </summary>
                public void SmcTaskPause(int contextKey)
                {
                    // Example: contextKey 1 gives the key (3, 85, 1).
                    RoutingKey routingKey = new RoutingKey(3, 85, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (existingHandler == null)
                            {
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                // Restoring the saved handler makes a failed call leave the
                                // table's entry for this key as it was on entry.
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Removes the subcode 86 handler for one context key, then notifies the server.
                /// </summary>
                public void SmcTaskStop(int contextKey)
                {
                    RoutingKey routingKey = new RoutingKey(3, 86, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            // Both the lookup and the removal happen in one critical section,
                            // before any network work starts.
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (existingHandler == null)
                            {
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        // The caller receives the original exception after the local table has
                        // been rolled back.
                        throw;
                    }
                }
                /// <summary>
                /// Subcode 87 variant of the unregister pattern.
                /// </summary>
                public void SmcTaskCommandExecute(int contextKey)
                {
                    // Example: contextKey 20 gives the key (3, 87, 20), and the server request
                    // carries opcode 3, subcode 87 and context key 20.
                    RoutingKey routingKey = new RoutingKey(3, 87, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // The lock is not held here, so a slow or blocking server call does not
                        // keep other threads out of the registration list.
                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (existingHandler == null)
                            {
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Unregisters subcode 88 for the given context key, locally and on the server.
                /// </summary>
                public void SmcObjectFileList(int contextKey)
                {
                    RoutingKey routingKey = new RoutingKey(3, 88, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // If no entry exists, existingHandler stays null and Remove below has
                            // nothing to do.
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (existingHandler == null)
                            {
                                // Leaves the key absent after a failure when no handler was saved.
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Subcode 91 variant, handled with the same save, remove, notify and rollback
                /// steps as the other methods.
                /// </summary>
                public void SmcObjectFileAddBreakpoint(int contextKey)
                {
                    // Example: contextKey 4 gives the key (3, 91, 4). Only an entry stored under
                    // an equal key is affected.
                    RoutingKey routingKey = new RoutingKey(3, 91, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out existingHandler);
                            this.registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // A successful return means both the local removal and the server request
                        // completed without an exception.
                        this.sendHelper.ServerUnregister(new Requests.Server.UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (existingHandler == null)
                            {
                                this.registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                // Writes the saved handler back under the same key, so a retry
                                // with the same context key starts from the original state.
                                this.registrationList.requestRegistrations[routingKey] = existingHandler;
                            }
                        }
                        // Rethrows after rollback, so the caller sees the original failure and the
                        // table holds its pre-call entry for this key.
                        throw;
                    }
                }
            }
        }
    }
}
