/*
 * Undoes request-handler registrations one route at a time. Each public method builds a routing
 * key from a fixed opcode and subcode plus the caller's context key, then takes the matching
 * callback out of the shared registration map while holding registrationList.registrationLock. It
 * then asks the server, through sendHelper.ServerUnregister, to stop routing that key, and it
 * makes this send outside the lock. Every method keeps the same order: local removal first, server
 * call second. If either step throws, the catch block retakes the lock, puts back the saved
 * callback (or removes the key when none was saved), and rethrows the original exception.
 */
using System;
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Requests.Server;

namespace Garvaren.Automation1.Communication
{
    public sealed partial class Requester
    {
        public sealed partial class RegistrationList
        {
            public sealed partial class UnregisterHelper
            {
                #region Requests

                /// <summary>
                /// Drops the local handler for the File/UserDirectoryCreate route in the given
                /// context, then unregisters that route on the server. On failure, the map entry
                /// for this key is put back as it was before the call and the exception reaches the
                /// caller.
                /// </summary>
                public void FileUserDirectoryCreate(int contextKey)
                {
                    // Only the context key comes from the caller. With contextKey 5, for example,
                    // the key names File/UserDirectoryCreate in context 5, and that key is the one
                    // removed and sent.
                    var routingKey = new RoutingKey((int)Opcode.File, (int)FileSubcode.UserDirectoryCreate, contextKey);

                    // It is declared before the try so the catch block can still read it. Null
                    // there means no handler was saved.
                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            // When the key is absent, TryGetValue leaves requestCallback null, so
                            // unregistering a route that was never registered still goes on to the
                            // server call.
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            // The read and the removal share one locked section, so no other
                            // thread can change this entry between them.
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            // Null means no handler was found for this key, so there is nothing to
                            // restore.
                            if (requestCallback == null)
                            {
                                // Removing the key here also clears any route another thread
                                // registered for it while the server call was running.
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                // The indexer overwrites whatever is stored, so the saved delegate
                                // replaces any handler registered for this key in the meantime.
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        // A bare throw rethrows the original exception with its stack trace
                        // intact, so callers see the real failure rather than a wrapper.
                        throw;
                    }
                }

                /// <summary>
                /// Same two-step unregister as the other methods, applied to the
                /// File/UserDirectoryDelete route for one context key.
                /// </summary>
                public void FileUserDirectoryDelete(int contextKey)
                {
                    var routingKey = new RoutingKey((int)Opcode.File, (int)FileSubcode.UserDirectoryDelete, contextKey);

                    // Holds the removed handler so it can be restored if the server call fails.
                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            // Once this section ends, a lookup of the key finds no route, even
                            // before the server has answered.
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            if (requestCallback == null)
                            {
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                // The stored handler is the same delegate object that was taken
                                // out above.
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Unregisters the File/UserDirectoryMove route for one context key, both locally
                /// and on the server.
                /// </summary>
                public void FileUserDirectoryMove(int contextKey)
                {
                    var routingKey = new RoutingKey((int)Opcode.File, (int)FileSubcode.UserDirectoryMove, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    // The try covers both the locked removal and the send, so a failure in either
                    // one triggers the rollback below.
                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            // This is the branch taken for a key that had no handler, as when the
                            // route was already unregistered by an earlier call.
                            if (requestCallback == null)
                            {
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        // Rethrowing means a failed unregister is never silent. The caller sees
                        // the failure, and the local route for this key is as it was before the
                        // call.
                        throw;
                    }
                }

                /// <summary>
                /// Unregisters the File/UserDirectoryRename route for one context key, first
                /// locally and then on the server.
                /// </summary>
                public void FileUserDirectoryRename(int contextKey)
                {
                    var routingKey = new RoutingKey((int)Opcode.File, (int)FileSubcode.UserDirectoryRename, contextKey);

                    // The null start value matters when the key has no entry, because the catch
                    // block then removes the key instead of restoring it.
                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            // Calling Remove on a key that is not present changes nothing, so this
                            // step needs no existence check.
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            if (requestCallback == null)
                            {
                                // Example: the key was never registered and the send fails. The
                                // map ends without the key, which is how it started.
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Unregisters the File/UserDirectoryExists route for one context key. Calling it
                /// twice removes the handler on the first call, while the second call finds nothing
                /// locally and still sends the server request.
                /// </summary>
                public void FileUserDirectoryExists(int contextKey)
                {
                    // Opcode.File and FileSubcode.UserDirectoryExists are cast to int because the
                    // routing key is built from integers.
                    var routingKey = new RoutingKey((int)Opcode.File, (int)FileSubcode.UserDirectoryExists, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            // The out parameter gets the handler when the key is present, and that
                            // saved reference is what the catch block puts back.
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            // Because the decision depends only on the saved handler, the rollback
                            // does not depend on whether the failure came from the map or from the
                            // send.
                            if (requestCallback == null)
                            {
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        // The original exception propagates unchanged after the map is repaired.
                        throw;
                    }
                }

                /// <summary>
                /// Unregisters the File/ListUserFileMetadata route for one context key, both
                /// locally and on the server.
                /// </summary>
                public void FileListUserFileMetadata(int contextKey)
                {
                    // For a different context key, the same opcode and subcode give a different
                    // routing key.
                    var routingKey = new RoutingKey((int)Opcode.File, (int)FileSubcode.ListUserFileMetadata, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            // The lookup and the removal happen under the same lock that guards
                            // every access to the map in this class.
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            if (requestCallback == null)
                            {
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                // Trace: context 9 held handler H and the server call throws. This
                                // line stores H under the key again, so later dispatch for context
                                // 9 reaches H as before.
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Unregisters the File/GetServerLogs route for one context key, with the same
                /// rollback on failure as the other methods.
                /// </summary>
                public void FileGetServerLogs(int contextKey)
                {
                    var routingKey = new RoutingKey((int)Opcode.File, (int)FileSubcode.GetServerLogs, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    // The bare catch below matches any exception, so every failure path runs the
                    // restore logic before rethrowing.
                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            // Removing the key before the server is contacted means no incoming
                            // request for this key is matched to the old handler while the
                            // unregister is in flight.
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            // The lock is taken again because the map is shared and another thread
                            // may be changing it at the same moment.
                            if (requestCallback == null)
                            {
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Unregisters the File/Benchmark route for one context key, locally first and then
                /// on the server.
                /// </summary>
                public void FileBenchmark(int contextKey)
                {
                    var routingKey = new RoutingKey((int)Opcode.File, (int)FileSubcode.Benchmark, contextKey);

                    // It stays null unless the locked lookup finds a handler for this exact key.
                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            // If no other key's entry changes in the meantime, a failed call
                            // leaves the map's contents as they were before it.
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            if (requestCallback == null)
                            {
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                // Overwriting through the indexer, rather than Add, cannot fail on
                                // a key that was registered again in the meantime.
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Unregisters the CTransformation/StartProcess route for one context key. Apart
                /// from the route, it works like the File methods.
                /// </summary>
                public void CTransformationStartProcess(int contextKey)
                {
                    // This route belongs to the CTransformation opcode group, so the key differs
                    // from any File or Callback key that uses the same context key.
                    var routingKey = new RoutingKey((int)Opcode.CTransformation, (int)CTransformationSubcode.StartProcess, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            // If the key is absent, the method still sends the server request and
                            // returns normally when that request succeeds.
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            // A null saved handler leads to removal, which keeps the rollback from
                            // adding a key that did not exist before the call.
                            if (requestCallback == null)
                            {
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Unregisters the CTransformation/StopProcess route for one context key, with
                /// local state rolled back if anything throws.
                /// </summary>
                public void CTransformationStopProcess(int contextKey)
                {
                    var routingKey = new RoutingKey((int)Opcode.CTransformation, (int)CTransformationSubcode.StopProcess, contextKey);

                    // The saved handler is a local reference only. After a successful call,
                    // nothing in this method keeps it.
                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            // The read and the removal happen under one lock acquisition, so
                            // another thread never sees the key read but not yet removed.
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            if (requestCallback == null)
                            {
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                // Trace: context 1 held handler H and sending fails. H is written
                                // back, the lock is released, and the exception is rethrown.
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Unregisters the Callback/Custom route for one context key, using the same
                /// remove, send and restore-on-failure order.
                /// </summary>
                public void CallbackCustom(int contextKey)
                {
                    // For contextKey 0, the key is Callback/Custom in context 0, and that key is
                    // the one both removed locally and named in the server request.
                    var routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.Custom, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            // A missing key leaves requestCallback null, so a failed send later
                            // leads to removal rather than restoration.
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            if (requestCallback == null)
                            {
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        // The caller receives the same exception instance that the failed step
                        // threw.
                        throw;
                    }
                }

                /// <summary>
                /// Unregisters the Callback/FileOpen route for one context key. A failed server
                /// call leaves the local handler in place.
                /// </summary>
                public void CallbackFileOpen(int contextKey)
                {
                    var routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.FileOpen, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            // Another method may register this key concurrently, so the map is
                            // accessed only while holding registrationLock.
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            if (requestCallback == null)
                            {
                                // This branch also runs when the map never held the key, leaving
                                // the map without it as before.
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Unregisters the Callback/FileClose route for one context key, both locally and
                /// on the server.
                /// </summary>
                public void CallbackFileClose(int contextKey)
                {
                    var routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.FileClose, contextKey);

                    // The saved delegate matches the map's value type, so it can be written back
                    // as-is.
                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            // The handler is saved before removal because, once Remove runs, the
                            // map no longer holds any reference to it.
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            if (requestCallback == null)
                            {
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                // Restoration reuses the same routing key value, so the handler
                                // comes back under exactly the route it was removed from.
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Unregisters the Callback/FileCloseTaskHandles route for one context key, and
                /// rolls the map back if anything fails.
                /// </summary>
                public void CallbackFileCloseTaskHandles(int contextKey)
                {
                    var routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.FileCloseTaskHandles, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    // Keeping the send inside the same try as the removal ties the two steps
                    // together: either both take effect or the map for this key is put back.
                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            // This removes only the entry for this one opcode, subcode and context
                            // combination.
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            if (requestCallback == null)
                            {
                                // Example: no handler existed and another thread registers one
                                // while the send is failing. This removal clears that new
                                // registration as well.
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Unregisters the Callback/FileReadBinary route for one context key, both locally
                /// and on the server.
                /// </summary>
                public void CallbackFileReadBinary(int contextKey)
                {
                    // With a different contextKey, the same opcode and subcode give a separate
                    // route that this call does not touch.
                    var routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.FileReadBinary, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            // The saved handler is what makes the rollback possible. Without it, a
                            // failed server call would leave the route lost on this side.
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            if (requestCallback == null)
                            {
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        // The exception is rethrown only after the lock is released, so callers
                        // never receive it while this method holds the lock.
                        throw;
                    }
                }

                /// <summary>
                /// Unregisters the Callback/FileReadText route for one context key, with the same
                /// failure handling as the other methods.
                /// </summary>
                public void CallbackFileReadText(int contextKey)
                {
                    var routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.FileReadText, contextKey);

                    // Null tells the catch block that the map had no handler for this key before
                    // the call.
                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            // After this removal, the key has no local route until the method
                            // returns or the catch block restores it.
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            if (requestCallback == null)
                            {
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                // Trace: context 3 held handler H. A thrown send leads here, and H
                                // is stored under Callback/FileReadText in context 3 again.
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Unregisters the Callback/FileWrite route for one context key, first locally and
                /// then on the server.
                /// </summary>
                public void CallbackFileWrite(int contextKey)
                {
                    var routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.FileWrite, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    // Any exception from the locked block or from the send, whatever its type,
                    // leads to the same restore-and-rethrow path.
                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            // The removal comes before the send, so the map already lacks the key
                            // when the server is contacted.
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            if (requestCallback == null)
                            {
                                // Without this branch, a failure for a key that had no handler
                                // would have nothing to restore. The removal keeps the map as it
                                // was.
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Unregisters the Callback/FileSize route for one context key, locally and on the
                /// server.
                /// </summary>
                public void CallbackFileSize(int contextKey)
                {
                    var routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.FileSize, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            // The lookup result is kept in the outer variable so the catch block
                            // can use it.
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            if (requestCallback == null)
                            {
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                // The saved delegate is written back whether or not another thread
                                // changed the key meanwhile, so the pre-call handler is what
                                // remains.
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Unregisters the Callback/FileSetByteOffset route for one context key, with
                /// rollback on failure.
                /// </summary>
                public void CallbackFileSetByteOffset(int contextKey)
                {
                    var routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.FileSetByteOffset, contextKey);

                    // The variable is assigned only by TryGetValue, so it is either the handler
                    // that was stored or null.
                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            // The lookup sits right before this Remove inside the same lock, so
                            // the saved handler is exactly the one being removed.
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            if (requestCallback == null)
                            {
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        // After the rollback, the exception is passed on unchanged, so retry
                        // decisions rest with the caller.
                        throw;
                    }
                }

                /// <summary>
                /// Unregisters the Callback/FileGetByteOffset route for one context key, locally
                /// and on the server.
                /// </summary>
                public void CallbackFileGetByteOffset(int contextKey)
                {
                    // The key combines the Callback opcode, the FileGetByteOffset subcode and the
                    // caller's context key.
                    var routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.FileGetByteOffset, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            // Another thread that looks up this key after this point finds no
                            // handler.
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            if (requestCallback == null)
                            {
                                // With no saved handler, the key is removed, so the map does not
                                // gain an entry this call never found.
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Unregisters the Callback/FileIsEof route for one context key, first locally and
                /// then on the server.
                /// </summary>
                public void CallbackFileIsEof(int contextKey)
                {
                    var routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.FileIsEof, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            // TryGetValue does not throw for a missing key. It reports absence
                            // through its result and leaves the out value null, which the catch
                            // block relies on.
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            if (requestCallback == null)
                            {
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                // The handler taken out earlier goes back under the same key, so
                                // local dispatch for this route behaves as before the failed call.
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Unregisters the Callback/DataCollectAddItem route for one context key, with the
                /// map restored if the call fails.
                /// </summary>
                public void CallbackDataCollectAddItem(int contextKey)
                {
                    var routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.DataCollectAddItem, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    // The removal and the send are in one try, so neither failure point can leave
                    // a removed handler without a restore attempt.
                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            // Removal follows the lookup in the same locked section, so the saved
                            // handler and the removed entry are the same.
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            if (requestCallback == null)
                            {
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        // A bare throw keeps the original exception and its stack, so the failure
                        // reported is the one that actually happened.
                        throw;
                    }
                }

                /// <summary>
                /// Unregisters the Callback/DataCollectReset route for one context key, locally and
                /// on the server.
                /// </summary>
                public void CallbackDataCollectReset(int contextKey)
                {
                    var routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.DataCollectReset, contextKey);

                    // The variable stays null when the key has no handler, and that decides which
                    // rollback branch runs.
                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            // Removing a missing key is harmless, so unregistering an unknown
                            // route only costs the server call.
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            if (requestCallback == null)
                            {
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                // Trace: context 8 held handler H and the send throws. H is
                                // written back before the exception leaves the method.
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Unregisters the Callback/DataCollectStart route for one context key, the last of
                /// the methods that share this remove, send and restore order.
                /// </summary>
                public void CallbackDataCollectStart(int contextKey)
                {
                    // This route uses the Callback opcode with the DataCollectStart subcode,
                    // combined with the caller's context key.
                    var routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.DataCollectStart, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> requestCallback = null;

                    try
                    {
                        // Remove route
                        lock (registrationList.registrationLock)
                        {
                            // The handler is captured under the lock so the value saved is exactly
                            // the one present at removal time.
                            registrationList.requestRegistrations.TryGetValue(routingKey, out requestCallback);
                            registrationList.requestRegistrations.Remove(routingKey);
                        }

                        // send unregister request.
                        sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
                    }
                    catch
                    {
                        // re-add route on error.
                        lock (registrationList.registrationLock)
                        {
                            if (requestCallback == null)
                            {
                                // With no handler saved, removal puts the map back to having no
                                // route for this key.
                                registrationList.requestRegistrations.Remove(routingKey);
                            }
                            else
                            {
                                registrationList.requestRegistrations[routingKey] = requestCallback;
                            }
                        }

                        // The exception surfaces to the caller only after the map has been
                        // repaired under the lock.
                        throw;
                    }
                }

                #endregion
            }
        }
    }
}
