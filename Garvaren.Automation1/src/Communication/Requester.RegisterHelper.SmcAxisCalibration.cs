/*
 * Registers typed handlers for opcode 3, subcodes 26 through 42, in the shared
 * requestRegistrations dictionary, and announces each registration to the server. Each method
 * wraps the caller's typed delegate in an adapter with the untyped IRequest/IResponse signature.
 * It stores the adapter under a RoutingKey built from opcode 3, the method's own subcode and the
 * caller's contextKey, then sends a matching RegisterRequest through sendHelper. Every read and
 * write of the dictionary happens under registrationList.registrationLock, which is released
 * before the server call. If any step throws, the key is set back to the value it held before the
 * call and the exception is rethrown.
 */
using System;

namespace Garvaren.Automation1.Communication
{
    public sealed partial class Requester
    {
        public sealed partial class RegistrationList
        {
            public sealed partial class RegisterHelper
            {
                /// <summary>
                /// Registers newHandler for the request type in its signature at subcode 26. On
                /// success the adapter stays in requestRegistrations and the server has received a
                /// RegisterRequest for the same key. On any exception the entry is restored before
                /// the exception leaves. The other methods follow the same sequence and differ only
                /// in subcode, request and response types, and the last RegisterRequest argument.
                /// </summary>
                public void SmcAxisCalibration1DSetMode(
                    Func<Requests.Smc.AxisCalibration1DSetModeRequest, RequestMetadata, Requests.Smc.AxisCalibration1DSetModeResponse> newHandler,
                    int contextKey)
                {
                    // The key is the triple (3, 26, contextKey), so this request type can be
                    // registered once per contextKey. With contextKey 5 the key is (3, 26, 5); a
                    // later call with contextKey 6 gets (3, 26, 6) and does not collide.
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(3, 26, contextKey);
                    // Initialized here because the catch block reads it and the compiler cannot
                    // prove TryGetValue ran first; null stands for "no previous handler" when
                    // rolling back.
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        // The lookup and the store sit inside one lock, so two concurrent calls of
                        // these methods for the same key cannot both find it free. The lock is
                        // released before the server call.
                        lock (registrationList.registrationLock)
                        {
                            // If the key is absent, TryGetValue leaves oldHandler null. If it is
                            // present, oldHandler gets the stored delegate, which can itself be
                            // null after an earlier failed registration (see the catch block).
                            registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            // Only a non-null stored handler counts as taken. The throw is inside
                            // the try, so the catch writes this same existing handler back and the
                            // earlier registration stays in place.
                            if (oldHandler != null)
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        
                            // The adapter casts the untyped request to the concrete request type,
                            // so a request of any other type raises InvalidCastException. The
                            // typed response is returned as IResponse. newHandler is captured
                            // here, not called, so a null newHandler is stored and only fails with
                            // NullReferenceException when a request arrives.
                            registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((Requests.Smc.AxisCalibration1DSetModeRequest) request, requestMetadata);
                        }
                        // Runs after the lock is released, so the new entry is already in the
                        // dictionary while this call is in progress. The request carries the key's
                        // opcode, subcode and contextKey, plus a fixed integer that differs per
                        // method.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -1353590890));
                    }
                    catch
                    {
                        // The rollback takes the same lock again because it writes to the shared
                        // dictionary.
                        lock (registrationList.registrationLock)
                        {
                            // Writes back the value seen before registration rather than removing
                            // the key, so a key with no earlier handler ends up mapped to null.
                            // For example, a first call finds nothing, ServerRegister throws, and
                            // the key maps to null. A retry with the same contextKey then reads
                            // null, passes the check and registers normally.
                            registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        // Rethrows the original exception with its stack trace, so the caller sees
                        // the duplicate-registration error or the send failure itself.
                        throw;
                    }
                }

                public void SmcAxisCalibration1DGetParameter(
                    Func<Requests.Smc.AxisCalibration1DGetParameterRequest, RequestMetadata, Requests.Smc.AxisCalibration1DGetParameterResponse> newHandler,
                    int contextKey)
                {
                    // Subcode 27 gives this request type its own slot. With the same contextKey 5,
                    // the keys (3, 26, 5) and (3, 27, 5) are independent and both can be
                    // registered.
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(3, 27, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        
                            registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((Requests.Smc.AxisCalibration1DGetParameterRequest) request, requestMetadata);
                        }
                        // The fixed last argument differs between methods while the first three
                        // always mirror routingKey. Changing the subcode therefore means editing
                        // both the RoutingKey constructor above and nothing here.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 1024319375));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                public void SmcAxisCalibration1DSetParameter(
                    Func<Requests.Smc.AxisCalibration1DSetParameterRequest, RequestMetadata, Requests.Smc.AxisCalibration1DSetParameterResponse> newHandler,
                    int contextKey)
                {
                    // Subcode 28. A SetParameter handler and a GetParameter handler on the same
                    // contextKey use (3, 28, k) and (3, 27, k), so registering both succeeds.
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(3, 28, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        
                            registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((Requests.Smc.AxisCalibration1DSetParameterRequest) request, requestMetadata);
                        }
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 1493161690));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // If ServerRegister fails after the store, this line replaces the new
                            // adapter with whatever was there before. The local dictionary
                            // therefore never keeps a handler the server was not told about.
                            registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers at subcode 29. Calling it twice with the same contextKey throws from
                /// the duplicate check on the second call, and the first handler is kept.
                /// </summary>
                public void SmcAxisCalibration1DSetTableAxes(
                    Func<Requests.Smc.AxisCalibration1DSetTableAxesRequest, RequestMetadata, Requests.Smc.AxisCalibration1DSetTableAxesResponse> newHandler,
                    int contextKey)
                {
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(3, 29, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        
                            registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((Requests.Smc.AxisCalibration1DSetTableAxesRequest) request, requestMetadata);
                        }
                        // A duplicate throws before reaching this line, so no RegisterRequest is
                        // sent for a rejected registration.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -415866160));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                public void SmcAxisCalibration1DValidateCrc(
                    Func<Requests.Smc.AxisCalibration1DValidateCrcRequest, RequestMetadata, Requests.Smc.AxisCalibration1DValidateCrcResponse> newHandler,
                    int contextKey)
                {
                    // Subcode 30 is keyed apart from the 2D ValidateCrc at subcode 40, so neither
                    // request type can reach the other's handler.
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(3, 30, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        
                            // The cast target is AxisCalibration1DValidateCrcRequest. A request
                            // routed here under subcode 30 must be of that type or the cast
                            // throws.
                            registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((Requests.Smc.AxisCalibration1DValidateCrcRequest) request, requestMetadata);
                        }
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -1390425874));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                public void SmcAxisCalibration1DRemoveAll(
                    Func<Requests.Smc.AxisCalibration1DRemoveAllRequest, RequestMetadata, Requests.Smc.AxisCalibration1DRemoveAllResponse> newHandler,
                    int contextKey)
                {
                    // Subcode 31 is the last of the 1D calibration subcodes, 26 to 31, used here.
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(3, 31, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        
                            // Each call builds a new adapter closure, so re-registering after a
                            // failed attempt stores a fresh wrapper around the new delegate, not
                            // the earlier one.
                            registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((Requests.Smc.AxisCalibration1DRemoveAllRequest) request, requestMetadata);
                        }
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -1099336396));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // Taken again after the server call failed, so another thread may have
                            // read the new handler in between. This write only resets the
                            // dictionary entry.
                            registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                public void SmcAxisCalibration2DAllocate(
                    Func<Requests.Smc.AxisCalibration2DAllocateRequest, RequestMetadata, Requests.Smc.AxisCalibration2DAllocateResponse> newHandler,
                    int contextKey)
                {
                    // Subcode 32 starts the 2D calibration group under the same opcode 3, and the
                    // numbering continues without gaps from the 1D group.
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(3, 32, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        
                            registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((Requests.Smc.AxisCalibration2DAllocateRequest) request, requestMetadata);
                        }
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 979869559));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        // The exception is rethrown after the rollback, so callers must treat a
                        // throw from this method as "not registered" and may retry.
                        throw;
                    }
                }

                public void SmcAxisCalibration2DRemoveAll(
                    Func<Requests.Smc.AxisCalibration2DRemoveAllRequest, RequestMetadata, Requests.Smc.AxisCalibration2DRemoveAllResponse> newHandler,
                    int contextKey)
                {
                    // Subcode 33. The 2D RemoveAll is distinct from the 1D RemoveAll at 31, though
                    // both share the same request-handling pattern.
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(3, 33, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            // Only this subcode and contextKey are checked. Other subcodes with
                            // the same contextKey have no effect on whether this registration
                            // succeeds.
                            registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        
                            registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((Requests.Smc.AxisCalibration2DRemoveAllRequest) request, requestMetadata);
                        }
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 43078419));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                public void SmcAxisCalibration2DGetStatus(
                    Func<Requests.Smc.AxisCalibration2DGetStatusRequest, RequestMetadata, Requests.Smc.AxisCalibration2DGetStatusResponse> newHandler,
                    int contextKey)
                {
                    // Subcode 34. GetStatus handlers are registered per contextKey like all the
                    // others, one per (3, 34, contextKey) triple.
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(3, 34, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        
                            registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((Requests.Smc.AxisCalibration2DGetStatusRequest) request, requestMetadata);
                        }
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 392560839));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // Restores exactly the value read under the first lock, even if the
                            // dictionary changed for this key in between.
                            registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                public void SmcAxisCalibration2DSetMultiplePoints(
                    Func<Requests.Smc.AxisCalibration2DSetMultiplePointsRequest, RequestMetadata, Requests.Smc.AxisCalibration2DSetMultiplePointsResponse> newHandler,
                    int contextKey)
                {
                    // Subcode 35 for the multiple-point setter. Its single-point reader, GetPoint,
                    // sits at 36 with its own key.
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(3, 35, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        
                            // The dictionary stores only the untyped adapter, so the typed request
                            // and response types are fixed here, at registration time, by the cast
                            // and the delegate's return type.
                            registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((Requests.Smc.AxisCalibration2DSetMultiplePointsRequest) request, requestMetadata);
                        }
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -1219240597));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                public void SmcAxisCalibration2DGetPoint(
                    Func<Requests.Smc.AxisCalibration2DGetPointRequest, RequestMetadata, Requests.Smc.AxisCalibration2DGetPointResponse> newHandler,
                    int contextKey)
                {
                    // Subcode 36. Two handlers for GetPoint with the same contextKey cannot
                    // coexist; the second call throws.
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(3, 36, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        
                            registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((Requests.Smc.AxisCalibration2DGetPointRequest) request, requestMetadata);
                        }
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 344961473));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                public void SmcAxisCalibration2DSetMode(
                    Func<Requests.Smc.AxisCalibration2DSetModeRequest, RequestMetadata, Requests.Smc.AxisCalibration2DSetModeResponse> newHandler,
                    int contextKey)
                {
                    // Subcode 37 is the 2D SetMode, separate from the 1D SetMode at 26. The same
                    // contextKey can hold both.
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(3, 37, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        
                            registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((Requests.Smc.AxisCalibration2DSetModeRequest) request, requestMetadata);
                        }
                        // If this throws, for example because the send fails, the catch below
                        // resets the entry for (3, 37, contextKey) and the caller gets the send
                        // exception.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -842487741));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                public void SmcAxisCalibration2DGetTableConfiguration(
                    Func<Requests.Smc.AxisCalibration2DGetTableConfigurationRequest, RequestMetadata, Requests.Smc.AxisCalibration2DGetTableConfigurationResponse> newHandler,
                    int contextKey)
                {
                    // Subcode 38 for reading the table configuration. Its setter is at 39, so a
                    // get and a set handler on one contextKey do not conflict.
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(3, 38, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        
                            registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((Requests.Smc.AxisCalibration2DGetTableConfigurationRequest) request, requestMetadata);
                        }
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 1881697426));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                public void SmcAxisCalibration2DSetTableConfiguration(
                    Func<Requests.Smc.AxisCalibration2DSetTableConfigurationRequest, RequestMetadata, Requests.Smc.AxisCalibration2DSetTableConfigurationResponse> newHandler,
                    int contextKey)
                {
                    // Subcode 39. The key is computed once and reused in the lock, the server
                    // request and the rollback, so all three always refer to the same triple.
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(3, 39, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        
                            registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((Requests.Smc.AxisCalibration2DSetTableConfigurationRequest) request, requestMetadata);
                        }
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -934115973));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // Inside the catch the key is the one built at the start of the
                            // method. The rollback therefore touches no other subcode's entry.
                            registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                public void SmcAxisCalibration2DValidateCrc(
                    Func<Requests.Smc.AxisCalibration2DValidateCrcRequest, RequestMetadata, Requests.Smc.AxisCalibration2DValidateCrcResponse> newHandler,
                    int contextKey)
                {
                    // Subcode 40 is the 2D ValidateCrc. Compare subcode 30 for the 1D version.
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(3, 40, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        
                            registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((Requests.Smc.AxisCalibration2DValidateCrcRequest) request, requestMetadata);
                        }
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -57411779));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // A null written here still lets a later registration for (3, 40,
                            // contextKey) succeed, because the duplicate check ignores null
                            // entries.
                            registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                public void SmcStatusGetAllTaskStatus(
                    Func<Requests.Smc.StatusGetAllTaskStatusRequest, RequestMetadata, Requests.Smc.StatusGetAllTaskStatusResponse> newHandler,
                    int contextKey)
                {
                    // Subcode 41 begins the status requests. They use the same opcode 3 as the
                    // calibration requests and differ only by subcode.
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(3, 41, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        
                            // The adapter passes requestMetadata through unchanged, so the typed
                            // handler receives the same metadata object as the untyped call.
                            registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((Requests.Smc.StatusGetAllTaskStatusRequest) request, requestMetadata);
                        }
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 1745482729));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                public void SmcStatusGetAxisInfo(
                    Func<Requests.Smc.StatusGetAxisInfoRequest, RequestMetadata, Requests.Smc.StatusGetAxisInfoResponse> newHandler,
                    int contextKey)
                {
                    // Subcode 42 is the last of the consecutive subcodes 26 to 42 used here. A new
                    // request type following this pattern would need its own unused subcode under
                    // opcode 3.
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(3, 42, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        
                            registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((Requests.Smc.StatusGetAxisInfoRequest) request, requestMetadata);
                        }
                        // As in every method here, the RegisterRequest is sent only after the
                        // dictionary holds the adapter, and its fixed final argument is specific
                        // to this method.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 1760184609));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        // The original exception propagates after the entry for (3, 42,
                        // contextKey) has been reset to its prior value.
                        throw;
                    }
                }
            }
        }
    }
}
