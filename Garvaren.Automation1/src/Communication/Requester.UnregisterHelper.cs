/*
 * Removes request handlers from the shared requestRegistrations table of the enclosing
 * RegistrationList and sends a matching UnregisterRequest through sendHelper, with one method per
 * request kind. Every method builds a RoutingKey from opcode 3, its own fixed subcode from 8 to
 * 31, and the caller's contextKey. Under registrationLock it saves and removes whatever handler is
 * stored for that key, then calls ServerUnregister outside the lock. If anything in the try block
 * throws, the method takes the lock again, puts the table back as it was, and rethrows the
 * original exception. The methods share only the table, its lock and sendHelper, so they can be
 * called in any order.
 */
using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.Communication
{
    using Requests.Server;
    using ClientServer;

    public sealed partial class Requester
    {
        public sealed partial class RegistrationList
        {
            public sealed partial class UnregisterHelper
            {
                /// <summary>
                /// Uses subcode 8. For contextKey 5 the key is built from 3, 8 and 5, and only that
                /// exact entry is touched, so handlers registered for subcode 8 under other context
                /// keys stay in place.
                /// </summary>
                public void SmcVariableSetGlobalReals(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 8, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						// The lookup and the removal share one lock section, so no other code
						// holding registrationLock can change the entry between reading the
						// handler and deleting it.
						lock(this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						lock (this.registrationList.registrationLock)
						{
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        throw;
                    }
                }
                /// <summary>
                /// Uses subcode 9 and follows the same remove, send and roll-back sequence as
                /// SmcVariableSetGlobalReals; only the subcode in the key differs.
                /// </summary>
                public void SmcVariableGetGlobalIntegers(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 9, contextKey);
                    // This starts as null so the catch block can tell whether a handler was
                    // captured. It is still null if the failure happened before the lookup or if
                    // nothing was stored for the key.
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						lock(this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						lock (this.registrationList.registrationLock)
						{
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        throw;
                    }
                }
                /// <summary>
                /// Uses subcode 10. For contextKey 0 the key is built from 3, 10 and 0, because
                /// zero is accepted like any other context key.
                /// </summary>
                public void SmcVariableSetGlobalIntegers(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 10, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						lock(this.registrationList.registrationLock)
						{
							// The result of TryGetValue is ignored. An unregistered key only
							// leaves handler unset, and the method still sends the unregister
							// request to the server.
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						lock (this.registrationList.registrationLock)
						{
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        throw;
                    }
                }
                /// <summary>
                /// Uses subcode 11. It is the getter counterpart of SmcVariableSetGlobalStrings,
                /// which uses subcode 12, and differs from it only in that number.
                /// </summary>
                public void SmcVariableGetGlobalStrings(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 11, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						lock(this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        // This call runs after the lock section has ended, so a slow send does not
                        // hold registrationLock. Other threads can use the table while it is in
                        // progress.
                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						lock (this.registrationList.registrationLock)
						{
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        throw;
                    }
                }
                /// <summary>
                /// Uses subcode 12, which directly follows subcode 11 of
                /// SmcVariableGetGlobalStrings.
                /// </summary>
                public void SmcVariableSetGlobalStrings(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 12, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						lock(this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						// The lock is taken again because the first lock section was released
						// before the send. The rollback must be serialized against other table
						// users in the same way as the removal.
						lock (this.registrationList.registrationLock)
						{
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        throw;
                    }
                }
                /// <summary>
                /// Uses subcode 13. It is the first of four methods in this group, covering
                /// subcodes 13 to 16.
                /// </summary>
                public void SmcParameterGetDoubles(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 13, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						lock(this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						lock (this.registrationList.registrationLock)
						{
							// When no handler was saved, the key is removed instead of being
							// restored. After the failure the table again holds no entry for it,
							// as it did before the call.
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        throw;
                    }
                }
                /// <summary>
                /// Uses subcode 14. For contextKey 2 the key and the request are both built from 3,
                /// 14 and 2.
                /// </summary>
                public void SmcParameterSetDoubles(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 14, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						lock(this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						lock (this.registrationList.registrationLock)
						{
							// When a handler was saved, the indexer assignment writes it back
							// under the same key. It adds the entry, or replaces whatever is
							// there, so the pre-call handler is registered again.
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        throw;
                    }
                }
                /// <summary>
                /// Uses subcode 15. It matches SmcParameterSetStrings except that subcode 16 is
                /// used there.
                /// </summary>
                public void SmcParameterGetStrings(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 15, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						lock(this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						lock (this.registrationList.registrationLock)
						{
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        // A bare throw rethrows the caught exception with its original stack
                        // trace. The caller sees the real failure, for example from
                        // ServerUnregister, after the table has already been restored.
                        throw;
                    }
                }
                /// <summary>
                /// Uses subcode 16. Calling it twice with the same contextKey is allowed: the
                /// second call finds no handler, leaves the table unchanged, and still sends the
                /// request.
                /// </summary>
                public void SmcParameterSetStrings(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 16, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						lock(this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        // When nothing was registered for the key, this send still happens. The
                        // method does not check whether a local entry existed.
                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						lock (this.registrationList.registrationLock)
						{
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        throw;
                    }
                }
                /// <summary>
                /// Uses subcode 17. It is the first method with a key in the 17 to 18 pair.
                /// </summary>
                public void SmcInfoGetNumberOfDrives(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 17, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						lock(this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        // Opcode, subcode and context key are read back from the same RoutingKey
                        // used for the table lookup. The request sent therefore describes the key
                        // whose entry was just removed.
                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						lock (this.registrationList.registrationLock)
						{
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        throw;
                    }
                }
                /// <summary>
                /// Uses subcode 18. For contextKey 4 the key is built from 3, 18 and 4.
                /// </summary>
                public void SmcInfoGetDriveInfo(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 18, contextKey);
                    // Table entries map a routing key to a function that takes an IRequest with
                    // its RequestMetadata and returns an IResponse. This local keeps that function
                    // so the catch block can put it back.
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						lock(this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						lock (this.registrationList.registrationLock)
						{
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        throw;
                    }
                }
                /// <summary>
                /// Uses subcode 19. It is the first of three consecutive methods, covering subcodes
                /// 19 to 21.
                /// </summary>
                public void SmcMotionAbort(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 19, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						lock(this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        // If this returns normally, the saved handler goes out of scope with the
                        // method. Nothing keeps it, so a successful call cannot be rolled back
                        // later.
                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						lock (this.registrationList.registrationLock)
						{
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        throw;
                    }
                }
                /// <summary>
                /// Uses subcode 20. contextKey is used as given, without a range check, so negative
                /// numbers form keys like any other value.
                /// </summary>
                public void SmcMotionFeedhold(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 20, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						lock(this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						lock (this.registrationList.registrationLock)
						{
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        throw;
                    }
                }
                /// <summary>
                /// Uses subcode 21, the last of the 19 to 21 group.
                /// </summary>
                public void SmcMotionRetrace(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 21, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						// The lock statement releases its monitor even when its body throws. A
						// failure in TryGetValue or Remove here still leaves registrationLock free
						// for the catch block to take.
						lock(this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						lock (this.registrationList.registrationLock)
						{
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        throw;
                    }
                }
                /// <summary>
                /// Uses subcode 22. It is the first of ten methods, covering subcodes 22 to 31.
                /// </summary>
                public void SmcAxisCalibration1DAllocate(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 22, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						lock(this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						lock (this.registrationList.registrationLock)
						{
							// Taken together, both rollback branches restore the pre-call state. A
							// key that had handler H holds H again, and a key that had no entry
							// ends with none.
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        throw;
                    }
                }
                /// <summary>
                /// Uses subcode 23. Every method here uses opcode 3, so the subcode alone separates
                /// the request kinds for a given contextKey.
                /// </summary>
                public void SmcAxisCalibration1DGetStatus(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 23, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						lock(this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						lock (this.registrationList.registrationLock)
						{
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        throw;
                    }
                }
                /// <summary>
                /// Uses subcode 24. For contextKey 9 the key is built from 3, 24 and 9.
                /// </summary>
                public void SmcAxisCalibration1DSetMultiplePoints(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 24, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						lock(this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        // Building the UnregisterRequest also happens inside the try. An exception
                        // from its constructor rolls the table back just like a failed send.
                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						lock (this.registrationList.registrationLock)
						{
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        throw;
                    }
                }
                /// <summary>
                /// Uses subcode 25, between subcode 24 of SmcAxisCalibration1DSetMultiplePoints and
                /// subcode 26 of SmcAxisCalibration1DSetMode.
                /// </summary>
                public void SmcAxisCalibration1DGetPoint(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 25, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						lock(this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							// From here until the method returns or rolls back, code that reads
							// the table under registrationLock finds no handler for this key.
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						lock (this.registrationList.registrationLock)
						{
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        throw;
                    }
                }
                /// <summary>
                /// Uses subcode 26. For contextKey 3 the key is built from 3, 26 and 3.
                /// </summary>
                public void SmcAxisCalibration1DSetMode(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 26, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						lock(this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						lock (this.registrationList.registrationLock)
						{
							// The restored value is the same delegate reference that was read
							// before removal, so callers that later look up the key get the
							// original handler object.
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        throw;
                    }
                }
                /// <summary>
                /// Uses subcode 27. It is the getter counterpart of
                /// SmcAxisCalibration1DSetParameter, which uses subcode 28.
                /// </summary>
                public void SmcAxisCalibration1DGetParameter(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 27, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						lock(this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						lock (this.registrationList.registrationLock)
						{
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        // The rethrow runs after the rollback's lock block has ended. Code
                        // handling the exception can take registrationLock without waiting for
                        // this method.
                        throw;
                    }
                }
                /// <summary>
                /// Uses subcode 28, which directly follows subcode 27 of
                /// SmcAxisCalibration1DGetParameter.
                /// </summary>
                public void SmcAxisCalibration1DSetParameter(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 28, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						lock(this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						// The catch has no exception filter, so every exception type from the try
						// block triggers the rollback. There is no separate path for particular
						// failures.
						lock (this.registrationList.registrationLock)
						{
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        throw;
                    }
                }
                /// <summary>
                /// Uses subcode 29. For contextKey 1 the key is built from 3, 29 and 1.
                /// </summary>
                public void SmcAxisCalibration1DSetTableAxes(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 29, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						lock(this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        // The method returns void and reports failure only by throwing. A normal
                        // return means the local removal and the send both completed without an
                        // exception.
                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						lock (this.registrationList.registrationLock)
						{
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        throw;
                    }
                }
                /// <summary>
                /// Uses subcode 30, the second-highest subcode of the group.
                /// </summary>
                public void SmcAxisCalibration1DValidateCrc(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 30, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						// The lock object belongs to the registration list. These methods and any
						// other code locking registrationLock therefore take turns on the table.
						lock(this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						lock (this.registrationList.registrationLock)
						{
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        throw;
                    }
                }
                /// <summary>
                /// Uses subcode 31, the highest subcode here. For contextKey 7 with handler H
                /// stored, a send that throws leaves H registered again under the key built from 3,
                /// 31 and 7, and then rethrows the exception.
                /// </summary>
                public void SmcAxisCalibration1DRemoveAll(int contextKey)
                {
                    var requestHandlerKey = new RoutingKey(3, 31, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> handler = null;
                    try
                    {
						lock(this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(requestHandlerKey, out handler);
							this.registrationList.requestRegistrations.Remove(requestHandlerKey);
						}

                        // This is the only step that leaves the process. Everything before it is a
                        // local table change that the catch block can undo.
                        this.sendHelper.ServerUnregister(new UnregisterRequest(requestHandlerKey.Opcode, requestHandlerKey.Subcode, requestHandlerKey.ContextKey));
                    }
                    catch
                    {
						lock (this.registrationList.registrationLock)
						{
							if (handler == null)
								this.registrationList.requestRegistrations.Remove(requestHandlerKey);
							else
								this.registrationList.requestRegistrations[requestHandlerKey] = handler;
						}

                        throw;
                    }
                }
            }
        }
    }
}
