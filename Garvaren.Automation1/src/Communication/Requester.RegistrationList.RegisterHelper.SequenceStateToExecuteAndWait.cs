/*
 * Registers local handlers for one block of sequence messages and tells the server about each
 * registration. Every method builds a RoutingKey from the fixed value 8, its own subcode (24 to
 * 40) and the caller's contextKey. While holding registrationList.registrationLock, it rejects a
 * key that already has a non-null handler and stores a wrapper that casts the untyped message to
 * the method's concrete type. After the lock is released, it passes the same key to
 * sendHelper.ServerRegister. If either step throws, the earlier table entry is written back under
 * the lock and the exception is rethrown; only SequenceOnControllerStateChanged uses the event
 * table.
 */
using System;
using Garvaren.Automation1.Communication.Requests;
using Garvaren.Automation1.Communication.Requests.Server;
using Garvaren.Automation1.Communication.Requests.Sequence;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication
{
    public sealed partial class Requester
    {
        public sealed partial class RegistrationList
        {
            public sealed partial class RegisterHelper
            {
                /// <summary>
                /// Installs a handler for IsInDeviceConfigurationModeRequest messages under subcode
                /// 24 and the given contextKey. The handler receives the request already cast and
                /// must return the matching response. A second call with the same contextKey throws
                /// the duplicate-registration error and keeps the first handler in place.
                /// </summary>
                public void SequenceIsInDeviceConfigurationMode(Func<Garvaren.Automation1.Communication.Requests.Sequence.IsInDeviceConfigurationModeRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.Sequence.IsInDeviceConfigurationModeResponse> newHandler, int contextKey)
                {
                    // The key is the fixed values 8 and 24 combined with contextKey, so a handler
                    // type can be registered once per distinct contextKey. For example, contextKey
                    // 3 and contextKey 4 give two separate keys that both succeed, while a second
                    // call with 3 is a duplicate. contextKey is not validated, so zero and
                    // negative values are accepted.
                    RoutingKey registrationKey = new RoutingKey(8, 24, contextKey);
                    // Set to null because the catch block reads it, and C# requires it to be
                    // definitely assigned there. If anything throws before the lookup, the catch
                    // writes null back under the key.
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        // The lookup and the insert happen inside one lock, so two threads
                        // registering the same key cannot both find it empty and both insert. The
                        // same lock object is used by every method in this class, so registrations
                        // for different keys also wait for each other.
                        lock (registrationList.registrationLock)
                        {
                            // When the key is absent, TryGetValue sets oldHandler to null. A null
                            // here therefore means either no entry or an entry holding null.
                            registrationList.requestRegistrations.TryGetValue(registrationKey, out oldHandler);
                            // Only a non-null existing handler counts as a duplicate. The
                            // exception thrown inside this try is caught by the catch below, which
                            // writes this same existing handler back under the key. That leaves
                            // the first registration unchanged before the exception is rethrown.
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            
                            // The wrapper adapts the typed handler to the untyped table signature.
                            // On each call it casts the IRequest to
                            // IsInDeviceConfigurationModeRequest, so a message of another type
                            // under this key fails with InvalidCastException only when dispatched,
                            // not here. The typed response is returned as IResponse, and the
                            // metadata is passed through unchanged. newHandler is not checked for
                            // null, so a null handler fails only when the wrapper runs.
                            registrationList.requestRegistrations[registrationKey] = (request, requestMetadata) => { return newHandler((Garvaren.Automation1.Communication.Requests.Sequence.IsInDeviceConfigurationModeRequest)request, requestMetadata); };
                        }
                        
                        // Runs after the lock is released, so the server call never holds
                        // registrationLock. The opcode, subcode and context key are read back from
                        // registrationKey, so the server receives exactly the key stored locally.
                        // The last argument is a fixed value used only by this method and passed
                        // unchanged. The local wrapper already exists while this call is in
                        // progress.
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey,1323056746));
                    }
                    catch
                    {
                        // The bare catch handles both the duplicate error and any failure from
                        // ServerRegister, and takes the lock again because it was released before
                        // the server call. After a server failure oldHandler is null, so the key
                        // is left mapped to null rather than removed. The duplicate check ignores
                        // null entries, so a retry with the same contextKey can register again.
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[registrationKey] = oldHandler;
                        }
                        // throw; rethrows the original exception with its stack trace, so the
                        // caller sees the real cause rather than an error from the rollback.
                        throw;
                    }
                    
                }
                /// <summary>
                /// Same registration sequence for ObjectFileAllocateAndLoadRequest under subcode
                /// 25. The wrapper hands back an ObjectFileAllocateAndLoadResponse through the
                /// IResponse signature of the request table.
                /// </summary>
                public void SequenceObjectFileAllocateAndLoad(Func<Garvaren.Automation1.Communication.Requests.Sequence.ObjectFileAllocateAndLoadRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.Sequence.ObjectFileAllocateAndLoadResponse> newHandler, int contextKey)
                {
                    // Subcode 25 differs from the 24 used above, so these two methods never share
                    // a table entry, even with equal contextKey values. Each method needs its own
                    // subcode; reusing one would make a second method hit the duplicate check.
                    RoutingKey registrationKey = new RoutingKey(8, 25, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(registrationKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            
                            // The stored lambda captures newHandler, so the caller's delegate
                            // stays reachable from the table for as long as the entry exists.
                            registrationList.requestRegistrations[registrationKey] = (request, requestMetadata) => { return newHandler((Garvaren.Automation1.Communication.Requests.Sequence.ObjectFileAllocateAndLoadRequest)request, requestMetadata); };
                        }
                        
                        // If this send throws, control jumps to the catch with the wrapper from
                        // the line above already stored. The rollback then replaces the wrapper
                        // with the null found during the lookup.
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey,-381866094));
                    }
                    catch
                    {
                        // Between releasing the lock and taking it here, other threads could read
                        // the table, so they may briefly have found the wrapper that is being
                        // rolled back.
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[registrationKey] = oldHandler;
                        }
                        throw;
                    }
                    
                }
                /// <summary>
                /// Registers an event handler rather than a request handler, under subcode 26. It
                /// uses eventRegistrations and an Action that returns nothing. Request and event
                /// handlers live in separate tables, so the duplicate check here only sees other
                /// event registrations. The lock, the server call and the rollback follow the same
                /// order as the request methods.
                /// </summary>
                public void SequenceOnControllerStateChanged(Action<Garvaren.Automation1.Communication.Requests.Sequence.OnControllerStateChangedEvent, RequestMetadata> newHandler, int contextKey)
                {
                    RoutingKey registrationKey = new RoutingKey(8, 26, contextKey);
                    // Typed as Action<IEvent, RequestMetadata> to match eventRegistrations, where
                    // the request methods use a Func that returns IResponse.
                    Action<IEvent, RequestMetadata> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            // Looks only in eventRegistrations. An entry under the same key in
                            // requestRegistrations would not be reported as a duplicate here.
                            registrationList.eventRegistrations.TryGetValue(registrationKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            
                            // The wrapper casts the IEvent to OnControllerStateChangedEvent and
                            // calls the handler with the metadata. Nothing is returned, because
                            // event handlers produce no response.
                            registrationList.eventRegistrations[registrationKey] = (eventToHandle, requestMetadata) => 
                            {
                                newHandler((Garvaren.Automation1.Communication.Requests.Sequence.OnControllerStateChangedEvent)eventToHandle, requestMetadata);
                            };
                        }
                        
                        // The server receives the event key through the same RegisterRequest type
                        // used for requests; only the local table differs.
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey,156812495));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            // The rollback writes to eventRegistrations, the table changed above.
                            // Writing to requestRegistrations instead would leave the failed event
                            // entry in place.
                            registrationList.eventRegistrations[registrationKey] = oldHandler;
                        }
                        throw;
                    }
                    
                }
                /// <summary>
                /// Registers a GetControllerStateRequest handler under subcode 27. The handler is
                /// stored locally before the server is told, so a dispatch for this key can find
                /// the wrapper before ServerRegister has returned.
                /// </summary>
                public void SequenceGetControllerState(Func<Garvaren.Automation1.Communication.Requests.Sequence.GetControllerStateRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.Sequence.GetControllerStateResponse> newHandler, int contextKey)
                {
                    RoutingKey registrationKey = new RoutingKey(8, 27, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(registrationKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            
                            // The cast to GetControllerStateRequest is checked at run time, and
                            // the returned GetControllerStateResponse must implement IResponse for
                            // this lambda to compile.
                            registrationList.requestRegistrations[registrationKey] = (request, requestMetadata) => { return newHandler((Garvaren.Automation1.Communication.Requests.Sequence.GetControllerStateRequest)request, requestMetadata); };
                        }
                        
                        // Any exception from this call, not only a server rejection, triggers the
                        // rollback below.
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey,-1684852040));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[registrationKey] = oldHandler;
                        }
                        throw;
                    }
                    
                }
                /// <summary>
                /// Registers an SmcIsStartedRequest handler under subcode 28. Worked case: the
                /// first call with contextKey 5 stores the wrapper and registers with the server. A
                /// second call with 5 finds it and throws the duplicate error, leaving the first
                /// handler in place. A call with 6 creates an independent key.
                /// </summary>
                public void SequenceSmcIsStarted(Func<Garvaren.Automation1.Communication.Requests.Sequence.SmcIsStartedRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.Sequence.SmcIsStartedResponse> newHandler, int contextKey)
                {
                    RoutingKey registrationKey = new RoutingKey(8, 28, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(registrationKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                // The error comes from ExceptionResolver, so every duplicate in
                                // this class produces the same error regardless of which message
                                // type was being registered.
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            
                            registrationList.requestRegistrations[registrationKey] = (request, requestMetadata) => { return newHandler((Garvaren.Automation1.Communication.Requests.Sequence.SmcIsStartedRequest)request, requestMetadata); };
                        }
                        
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey,381675773));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[registrationKey] = oldHandler;
                        }
                        throw;
                    }
                    
                }
                /// <summary>
                /// Registers an SmcIsLaunchedRequest handler under subcode 29. A duplicate is
                /// detected before the server is contacted, so a rejected call sends nothing to the
                /// server.
                /// </summary>
                public void SequenceSmcIsLaunched(Func<Garvaren.Automation1.Communication.Requests.Sequence.SmcIsLaunchedRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.Sequence.SmcIsLaunchedResponse> newHandler, int contextKey)
                {
                    RoutingKey registrationKey = new RoutingKey(8, 29, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(registrationKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            
                            registrationList.requestRegistrations[registrationKey] = (request, requestMetadata) => { return newHandler((Garvaren.Automation1.Communication.Requests.Sequence.SmcIsLaunchedRequest)request, requestMetadata); };
                        }
                        
                        // This call is reached only when the lookup found no non-null handler and
                        // the wrapper was stored.
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey,-907624200));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[registrationKey] = oldHandler;
                        }
                        throw;
                    }
                    
                }
                /// <summary>
                /// Registers an AddControllerInitializationWarningRequest handler under subcode 30.
                /// Worked failure case: the lookup finds nothing and the wrapper is stored, then
                /// ServerRegister throws. The catch writes null back under the key. The next call
                /// for the same contextKey finds null, is not treated as a duplicate, and tries
                /// again.
                /// </summary>
                public void SequenceAddControllerInitializationWarning(Func<Garvaren.Automation1.Communication.Requests.Sequence.AddControllerInitializationWarningRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.Sequence.AddControllerInitializationWarningResponse> newHandler, int contextKey)
                {
                    RoutingKey registrationKey = new RoutingKey(8, 30, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(registrationKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            
                            registrationList.requestRegistrations[registrationKey] = (request, requestMetadata) => { return newHandler((Garvaren.Automation1.Communication.Requests.Sequence.AddControllerInitializationWarningRequest)request, requestMetadata); };
                        }
                        
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey,-229367540));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            // Assignment through the indexer is used instead of removal, so the
                            // key remains in the table with the value found at lookup time.
                            registrationList.requestRegistrations[registrationKey] = oldHandler;
                        }
                        throw;
                    }
                    
                }
                /// <summary>
                /// Registers an SmcStopAndWaitRequest handler under subcode 31. Registration itself
                /// does not wait for anything; the handler runs only when a matching request is
                /// dispatched to the wrapper.
                /// </summary>
                public void SequenceSmcStopAndWait(Func<Garvaren.Automation1.Communication.Requests.Sequence.SmcStopAndWaitRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.Sequence.SmcStopAndWaitResponse> newHandler, int contextKey)
                {
                    RoutingKey registrationKey = new RoutingKey(8, 31, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(registrationKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            
                            // The metadata argument is forwarded to the handler unchanged
                            // alongside the cast request.
                            registrationList.requestRegistrations[registrationKey] = (request, requestMetadata) => { return newHandler((Garvaren.Automation1.Communication.Requests.Sequence.SmcStopAndWaitRequest)request, requestMetadata); };
                        }
                        
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey,266867180));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[registrationKey] = oldHandler;
                        }
                        throw;
                    }
                    
                }
                /// <summary>
                /// Registers a GetSmcActiveFeaturesRequest handler under subcode 32, with the same
                /// duplicate check, server announcement and rollback as the methods above.
                /// </summary>
                public void SequenceGetSmcActiveFeatures(Func<Garvaren.Automation1.Communication.Requests.Sequence.GetSmcActiveFeaturesRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.Sequence.GetSmcActiveFeaturesResponse> newHandler, int contextKey)
                {
                    RoutingKey registrationKey = new RoutingKey(8, 32, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(registrationKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            
                            registrationList.requestRegistrations[registrationKey] = (request, requestMetadata) => { return newHandler((Garvaren.Automation1.Communication.Requests.Sequence.GetSmcActiveFeaturesRequest)request, requestMetadata); };
                        }
                        
                        // The fixed last argument differs from every other method in this class
                        // and is passed to RegisterRequest as is.
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey,-2065893255));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[registrationKey] = oldHandler;
                        }
                        throw;
                    }
                    
                }
                /// <summary>
                /// Registers an AsyncTestCardMemoryRequest handler under subcode 33. The handler is
                /// a synchronous Func that returns AsyncTestCardMemoryResponse directly; nothing in
                /// this registration awaits it.
                /// </summary>
                public void SequenceAsyncTestCardMemory(Func<Garvaren.Automation1.Communication.Requests.Sequence.AsyncTestCardMemoryRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.Sequence.AsyncTestCardMemoryResponse> newHandler, int contextKey)
                {
                    RoutingKey registrationKey = new RoutingKey(8, 33, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(registrationKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            
                            registrationList.requestRegistrations[registrationKey] = (request, requestMetadata) => { return newHandler((Garvaren.Automation1.Communication.Requests.Sequence.AsyncTestCardMemoryRequest)request, requestMetadata); };
                        }
                        
                        // Called outside the lock, so a slow server reply does not block
                        // registrations of other keys on other threads.
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey,-1679274950));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[registrationKey] = oldHandler;
                        }
                        throw;
                    }
                    
                }
                /// <summary>
                /// Registers an AsyncTestCardSfpRequest handler under subcode 34, immediately after
                /// the subcode-33 registration above.
                /// </summary>
                public void SequenceAsyncTestCardSfp(Func<Garvaren.Automation1.Communication.Requests.Sequence.AsyncTestCardSfpRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.Sequence.AsyncTestCardSfpResponse> newHandler, int contextKey)
                {
                    RoutingKey registrationKey = new RoutingKey(8, 34, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(registrationKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            
                            // A request of the wrong type under this key fails inside the wrapper
                            // when dispatched; registration does not detect it.
                            registrationList.requestRegistrations[registrationKey] = (request, requestMetadata) => { return newHandler((Garvaren.Automation1.Communication.Requests.Sequence.AsyncTestCardSfpRequest)request, requestMetadata); };
                        }
                        
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey,-587793429));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[registrationKey] = oldHandler;
                        }
                        throw;
                    }
                    
                }
                /// <summary>
                /// Registers a GetLatchedSmcDebugDataRequest handler under subcode 35. Like the
                /// other request methods, it accepts any contextKey, so one handler per context can
                /// coexist.
                /// </summary>
                public void SequenceGetLatchedSmcDebugData(Func<Garvaren.Automation1.Communication.Requests.Sequence.GetLatchedSmcDebugDataRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.Sequence.GetLatchedSmcDebugDataResponse> newHandler, int contextKey)
                {
                    RoutingKey registrationKey = new RoutingKey(8, 35, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(registrationKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            
                            registrationList.requestRegistrations[registrationKey] = (request, requestMetadata) => { return newHandler((Garvaren.Automation1.Communication.Requests.Sequence.GetLatchedSmcDebugDataRequest)request, requestMetadata); };
                        }
                        
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey,143887825));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            // Restores whatever the lookup saw: the existing handler after a
                            // duplicate, or null after a server failure.
                            registrationList.requestRegistrations[registrationKey] = oldHandler;
                        }
                        throw;
                    }
                    
                }
                /// <summary>
                /// Registers a DriveArraySendToSmcRequest handler under subcode 36, with the same
                /// lock, server registration and rollback order.
                /// </summary>
                public void SequenceDriveArraySendToSmc(Func<Garvaren.Automation1.Communication.Requests.Sequence.DriveArraySendToSmcRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.Sequence.DriveArraySendToSmcResponse> newHandler, int contextKey)
                {
                    RoutingKey registrationKey = new RoutingKey(8, 36, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(registrationKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            
                            registrationList.requestRegistrations[registrationKey] = (request, requestMetadata) => { return newHandler((Garvaren.Automation1.Communication.Requests.Sequence.DriveArraySendToSmcRequest)request, requestMetadata); };
                        }
                        
                        // The key components are read from registrationKey instead of repeating
                        // the literals, so the values sent cannot drift from the key stored
                        // locally.
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey,788707984));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[registrationKey] = oldHandler;
                        }
                        throw;
                    }
                    
                }
                /// <summary>
                /// Registers an InternalCommandRequest handler under subcode 37, following the same
                /// duplicate check and rollback.
                /// </summary>
                public void SequenceInternalCommand(Func<Garvaren.Automation1.Communication.Requests.Sequence.InternalCommandRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.Sequence.InternalCommandResponse> newHandler, int contextKey)
                {
                    RoutingKey registrationKey = new RoutingKey(8, 37, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(registrationKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            
                            registrationList.requestRegistrations[registrationKey] = (request, requestMetadata) => { return newHandler((Garvaren.Automation1.Communication.Requests.Sequence.InternalCommandRequest)request, requestMetadata); };
                        }
                        
                        // A failure here leaves the InternalCommandRequest wrapper replaced by
                        // null before the exception reaches the caller.
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey,-1811422304));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[registrationKey] = oldHandler;
                        }
                        throw;
                    }
                    
                }
                /// <summary>
                /// Registers a TaskCommandExecuteAndWaitForIntegerRequest handler under subcode 38.
                /// It is one of three sibling methods (38 to 40) that differ only in message types,
                /// subcode and the fixed server argument.
                /// </summary>
                public void SequenceTaskCommandExecuteAndWaitForInteger(Func<Garvaren.Automation1.Communication.Requests.Sequence.TaskCommandExecuteAndWaitForIntegerRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.Sequence.TaskCommandExecuteAndWaitForIntegerResponse> newHandler, int contextKey)
                {
                    RoutingKey registrationKey = new RoutingKey(8, 38, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(registrationKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            
                            // The handler must return a
                            // TaskCommandExecuteAndWaitForIntegerResponse, which the wrapper
                            // passes back as IResponse.
                            registrationList.requestRegistrations[registrationKey] = (request, requestMetadata) => { return newHandler((Garvaren.Automation1.Communication.Requests.Sequence.TaskCommandExecuteAndWaitForIntegerRequest)request, requestMetadata); };
                        }
                        
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey,1409677548));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[registrationKey] = oldHandler;
                        }
                        throw;
                    }
                    
                }
                /// <summary>
                /// Registers a TaskCommandExecuteAndWaitForRealRequest handler under subcode 39.
                /// Its key never collides with the integer variant at subcode 38.
                /// </summary>
                public void SequenceTaskCommandExecuteAndWaitForReal(Func<Garvaren.Automation1.Communication.Requests.Sequence.TaskCommandExecuteAndWaitForRealRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.Sequence.TaskCommandExecuteAndWaitForRealResponse> newHandler, int contextKey)
                {
                    RoutingKey registrationKey = new RoutingKey(8, 39, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(registrationKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            
                            // The cast targets the Real request type, so a message registered
                            // under subcode 39 must be of that type when dispatched.
                            registrationList.requestRegistrations[registrationKey] = (request, requestMetadata) => { return newHandler((Garvaren.Automation1.Communication.Requests.Sequence.TaskCommandExecuteAndWaitForRealRequest)request, requestMetadata); };
                        }
                        
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey,-822977957));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[registrationKey] = oldHandler;
                        }
                        throw;
                    }
                    
                }
                /// <summary>
                /// Registers a TaskCommandExecuteAndWaitForAxisRequest handler under subcode 40,
                /// the highest subcode in this class.
                /// </summary>
                public void SequenceTaskCommandExecuteAndWaitForAxis(Func<Garvaren.Automation1.Communication.Requests.Sequence.TaskCommandExecuteAndWaitForAxisRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.Sequence.TaskCommandExecuteAndWaitForAxisResponse> newHandler, int contextKey)
                {
                    RoutingKey registrationKey = new RoutingKey(8, 40, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(registrationKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            
                            registrationList.requestRegistrations[registrationKey] = (request, requestMetadata) => { return newHandler((Garvaren.Automation1.Communication.Requests.Sequence.TaskCommandExecuteAndWaitForAxisRequest)request, requestMetadata); };
                        }
                        
                        // Runs only after a successful local insert; the duplicate path above
                        // never reaches this line.
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey,-72797667));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            // Taken under the shared lock, so this rollback cannot interleave with
                            // another thread's lookup and insert for the same key.
                            registrationList.requestRegistrations[registrationKey] = oldHandler;
                        }
                        // Rethrows with the original stack trace after the table has been
                        // restored.
                        throw;
                    }
                    
                }
            }
        }
    }
}
