/*
 * Registers caller-supplied handlers for incoming events and requests, one public method per
 * message type. Each handler is keyed by a RoutingKey built from a fixed opcode and subcode plus
 * the caller's contextKey. Every method runs the same steps: under
 * registrationList.registrationLock it rejects a key that already holds a non-null handler, then
 * stores a wrapper that casts the untyped message to the concrete type. Then, outside the lock, it
 * asks the server through sendHelper.ServerRegister to route that key. Event handlers go into
 * eventRegistrations; request handlers, which return a response, go into requestRegistrations. If
 * any step throws, the catch block writes the earlier value back under the lock and rethrows.
 */
using System;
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
                /// Registers newHandler for OnClientLogInEvent under opcode 7, subcode 3 and the
                /// given contextKey. Each contextKey gets its own slot, so a caller may register
                /// once per context. A second call with the same contextKey throws the
                /// duplicate-registration exception and leaves the first handler in place.
                /// </summary>
                public void ClientOnClientLogIn(Action<Requests.Client.OnClientLogInEvent, RequestMetadata> newHandler, int contextKey)
                {
                    // Example: contextKey 5 gives the key (7, 3, 5). The same event type with
                    // contextKey 6 lands on (7, 3, 6) and does not collide with it.
                    RoutingKey key = new RoutingKey(opcode: 7, subcode: 3, contextKey: contextKey);
                    // Holds whatever the slot held before this call. The catch block writes it
                    // back, so it is read before the slot is overwritten.
                    Action<IEvent, RequestMetadata> oldHandler = null;

                    try
                    {
                        // The lookup and the store happen under one lock, so two threads
                        // registering the same key cannot both pass the duplicate check.
                        lock (registrationList.registrationLock)
                        {
                            // A missing key and a key mapped to null both leave oldHandler null,
                            // and the check below treats them alike. So a slot set to null by an
                            // earlier failed registration can be registered again.
                            registrationList.eventRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                // Thrown inside the try, so the catch block runs, writes
                                // oldHandler (the existing handler) back to the slot unchanged,
                                // and rethrows. Trace: the first call stores H1; the second call
                                // reads H1, throws, the catch writes H1 back, and the caller sees
                                // the exception.
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            // The stored delegate takes the untyped IEvent. The cast assumes only
                            // OnClientLogInEvent is delivered under this key; any other IEvent
                            // type would raise InvalidCastException when the wrapper is invoked.
                            registrationList.eventRegistrations[key] = (eventToHandle, requestMetadata) => newHandler((Requests.Client.OnClientLogInEvent)eventToHandle, requestMetadata);
                        }

                        // Runs after the lock is released, so a slow server call does not block
                        // other registrations. The handler is already in the dictionary while this
                        // call is in flight, and a concurrent registration for the same key fails
                        // the duplicate check. The duplicate path throws before reaching this
                        // line, so a rejected duplicate sends nothing to the server.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, 2145074364 /* Garvaren.Automation1.Communication.Requests.Client.OnClientLogInEvent */));
                    }
                    catch
                    {
                        // Reached when the duplicate check or ServerRegister throws. In the
                        // duplicate case oldHandler is the existing handler. In the server-failure
                        // case it is null, so the slot is set to null rather than removed.
                        lock (registrationList.registrationLock)
                        {
                            registrationList.eventRegistrations[key] = oldHandler;
                        }

                        // Rethrows the original exception with its stack trace, so the caller
                        // learns the registration did not take effect.
                        throw;
                    }
                }

                /// <summary>
                /// Same flow as the log-in registration, for OnClientLogOutEvent at opcode 7,
                /// subcode 4. It shares eventRegistrations with the log-in method but never
                /// collides with it, because the subcodes differ.
                /// </summary>
                public void ClientOnClientLogOut(Action<Requests.Client.OnClientLogOutEvent, RequestMetadata> newHandler, int contextKey)
                {
                    // Example: contextKey 2 gives (7, 4, 2), distinct from the log-in key (7, 3,
                    // 2) for the same context.
                    RoutingKey key = new RoutingKey(opcode: 7, subcode: 4, contextKey: contextKey);
                    Action<IEvent, RequestMetadata> oldHandler = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.eventRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            // Casts the IEvent to OnClientLogOutEvent before calling the typed
                            // handler; a different event type under this key would throw
                            // InvalidCastException at invocation.
                            registrationList.eventRegistrations[key] = (eventToHandle, requestMetadata) => newHandler((Requests.Client.OnClientLogOutEvent)eventToHandle, requestMetadata);
                        }

                        // Sent only after the local slot is filled; if it throws, the catch block
                        // resets the slot to the null read above.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, -798769459 /* Garvaren.Automation1.Communication.Requests.Client.OnClientLogOutEvent */));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.eventRegistrations[key] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers a request handler that must return a StartAndInitializeResponse, under
                /// opcode 8, subcode 1. Request handlers live in requestRegistrations, separate
                /// from eventRegistrations, so an equal RoutingKey in the other dictionary is not a
                /// duplicate here.
                /// </summary>
                public void SequenceStartAndInitialize(Func<Requests.Sequence.StartAndInitializeRequest, RequestMetadata, Requests.Sequence.StartAndInitializeResponse> newHandler, int contextKey)
                {
                    // Opcode 8 is shared by every Sequence request registered below, with subcodes
                    // 1 through 15 in method order. Reusing a subcode would make two request types
                    // share a slot, and the second registration for a context would hit the
                    // duplicate check.
                    RoutingKey key = new RoutingKey(opcode: 8, subcode: 1, contextKey: contextKey);
                    // Typed as the untyped Func stored in requestRegistrations, so TryGetValue can
                    // write into it directly.
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            // The wrapper casts the IRequest to StartAndInitializeRequest and
                            // returns the typed response upcast to IResponse. A different request
                            // type under this key would throw InvalidCastException when the
                            // wrapper runs.
                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Requests.Sequence.StartAndInitializeRequest)request, requestMetadata);
                        }

                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, -2108615186 /* Garvaren.Automation1.Communication.Requests.Sequence.StartAndInitializeRequest */));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // Writes back the value read under the lock: the existing handler
                            // after a duplicate, or null after a server failure.
                            registrationList.requestRegistrations[key] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Same flow for ResetAndInitializeRequest at opcode 8, subcode 2. A failure here
                /// touches only this key, so a handler already registered at subcode 1 for the same
                /// context is unaffected.
                /// </summary>
                public void SequenceResetAndInitialize(Func<Requests.Sequence.ResetAndInitializeRequest, RequestMetadata, Requests.Sequence.ResetAndInitializeResponse> newHandler, int contextKey)
                {
                    // Example: contextKey 0 gives (8, 2, 0).
                    RoutingKey key = new RoutingKey(opcode: 8, subcode: 2, contextKey: contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            // Whatever newHandler returns is handed back to the invoker of the
                            // stored Func as an IResponse.
                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Requests.Sequence.ResetAndInitializeRequest)request, requestMetadata);
                        }

                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, 540285662 /* Garvaren.Automation1.Communication.Requests.Sequence.ResetAndInitializeRequest */));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for AxisCalibration1DSendToSmcRequest at opcode 8, subcode
                /// 3, with the same duplicate check and rollback as above.
                /// </summary>
                public void SequenceAxisCalibration1DSendToSmc(Func<Requests.Sequence.AxisCalibration1DSendToSmcRequest, RequestMetadata, Requests.Sequence.AxisCalibration1DSendToSmcResponse> newHandler, int contextKey)
                {
                    // With contextKey 1 this becomes (8, 3, 1). Registering the 2D variant for the
                    // same context uses (8, 4, 1) and so does not trip the duplicate check.
                    RoutingKey key = new RoutingKey(opcode: 8, subcode: 3, contextKey: contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Requests.Sequence.AxisCalibration1DSendToSmcRequest)request, requestMetadata);
                        }

                        // The server is told about the key only after the local handler is in
                        // place.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, 1439839529 /* Garvaren.Automation1.Communication.Requests.Sequence.AxisCalibration1DSendToSmcRequest */));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for AxisCalibration2DSendToSmcRequest at opcode 8, subcode
                /// 4, following the same lock, store, notify and rollback order.
                /// </summary>
                public void SequenceAxisCalibration2DSendToSmc(Func<Requests.Sequence.AxisCalibration2DSendToSmcRequest, RequestMetadata, Requests.Sequence.AxisCalibration2DSendToSmcResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(opcode: 8, subcode: 4, contextKey: contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            // Casts to the 2D request type; the 1D type arrives under subcode 3
                            // and never reaches this wrapper.
                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Requests.Sequence.AxisCalibration2DSendToSmcRequest)request, requestMetadata);
                        }

                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, -979151111 /* Garvaren.Automation1.Communication.Requests.Sequence.AxisCalibration2DSendToSmcRequest */));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for GalvoCalibrationSendToSmcRequest at opcode 8, subcode
                /// 5, with the same duplicate rule per contextKey.
                /// </summary>
                public void SequenceGalvoCalibrationSendToSmc(Func<Requests.Sequence.GalvoCalibrationSendToSmcRequest, RequestMetadata, Requests.Sequence.GalvoCalibrationSendToSmcResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(opcode: 8, subcode: 5, contextKey: contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        // The lock guards only the dictionary access; ServerRegister below runs
                        // unlocked.
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Requests.Sequence.GalvoCalibrationSendToSmcRequest)request, requestMetadata);
                        }

                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, -1013405974 /* Garvaren.Automation1.Communication.Requests.Sequence.GalvoCalibrationSendToSmcRequest */));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for TaskLoadBinaryRequest at opcode 8, subcode 6.
                /// </summary>
                public void SequenceTaskLoadBinary(Func<Requests.Sequence.TaskLoadBinaryRequest, RequestMetadata, Requests.Sequence.TaskLoadBinaryResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(opcode: 8, subcode: 6, contextKey: contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Requests.Sequence.TaskLoadBinaryRequest)request, requestMetadata);
                        }

                        // If this throws, the catch block sets the slot to null, and a later call
                        // with the same contextKey can register again.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, -67943641 /* Garvaren.Automation1.Communication.Requests.Sequence.TaskLoadBinaryRequest */));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for TaskLoadBinaryFileRequest at opcode 8, subcode 7. It
                /// differs from TaskLoadBinary only by subcode (7 versus 6), so both can be
                /// registered for one context.
                /// </summary>
                public void SequenceTaskLoadBinaryFile(Func<Requests.Sequence.TaskLoadBinaryFileRequest, RequestMetadata, Requests.Sequence.TaskLoadBinaryFileResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(opcode: 8, subcode: 7, contextKey: contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Requests.Sequence.TaskLoadBinaryFileRequest)request, requestMetadata);
                        }

                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, -1933295426 /* Garvaren.Automation1.Communication.Requests.Sequence.TaskLoadBinaryFileRequest */));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for TaskRunBinaryRequest at opcode 8, subcode 8.
                /// </summary>
                public void SequenceTaskRunBinary(Func<Requests.Sequence.TaskRunBinaryRequest, RequestMetadata, Requests.Sequence.TaskRunBinaryResponse> newHandler, int contextKey)
                {
                    // Example: contextKey 3 gives (8, 8, 3).
                    RoutingKey key = new RoutingKey(opcode: 8, subcode: 8, contextKey: contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Requests.Sequence.TaskRunBinaryRequest)request, requestMetadata);
                        }

                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, -959124342 /* Garvaren.Automation1.Communication.Requests.Sequence.TaskRunBinaryRequest */));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for TaskRunBinaryFileRequest at opcode 8, subcode 9,
                /// alongside the subcode 8 binary-run handler for the same context.
                /// </summary>
                public void SequenceTaskRunBinaryFile(Func<Requests.Sequence.TaskRunBinaryFileRequest, RequestMetadata, Requests.Sequence.TaskRunBinaryFileResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(opcode: 8, subcode: 9, contextKey: contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Requests.Sequence.TaskRunBinaryFileRequest)request, requestMetadata);
                        }

                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, -1703561647 /* Garvaren.Automation1.Communication.Requests.Sequence.TaskRunBinaryFileRequest */));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for TaskPauseAndWaitRequest at opcode 8, subcode 10. A
                /// second registration for the same contextKey throws and keeps the first.
                /// </summary>
                public void SequenceTaskPauseAndWait(Func<Requests.Sequence.TaskPauseAndWaitRequest, RequestMetadata, Requests.Sequence.TaskPauseAndWaitResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(opcode: 8, subcode: 10, contextKey: contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Requests.Sequence.TaskPauseAndWaitRequest)request, requestMetadata);
                        }

                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, 220823592 /* Garvaren.Automation1.Communication.Requests.Sequence.TaskPauseAndWaitRequest */));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for TaskStopAndWaitRequest at opcode 8, subcode 11.
                /// </summary>
                public void SequenceTaskStopAndWait(Func<Requests.Sequence.TaskStopAndWaitRequest, RequestMetadata, Requests.Sequence.TaskStopAndWaitResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(opcode: 8, subcode: 11, contextKey: contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Requests.Sequence.TaskStopAndWaitRequest)request, requestMetadata);
                        }

                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, 2045348951 /* Garvaren.Automation1.Communication.Requests.Sequence.TaskStopAndWaitRequest */));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // After a server failure this writes null, because the duplicate check
                            // guaranteed oldHandler was null when ServerRegister was reached.
                            registrationList.requestRegistrations[key] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for TaskCommandExecuteAndWaitRequest at opcode 8, subcode
                /// 12.
                /// </summary>
                public void SequenceTaskCommandExecuteAndWait(Func<Requests.Sequence.TaskCommandExecuteAndWaitRequest, RequestMetadata, Requests.Sequence.TaskCommandExecuteAndWaitResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(opcode: 8, subcode: 12, contextKey: contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Requests.Sequence.TaskCommandExecuteAndWaitRequest)request, requestMetadata);
                        }

                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, 685034722 /* Garvaren.Automation1.Communication.Requests.Sequence.TaskCommandExecuteAndWaitRequest */));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for DataCollectionConfigureRequest at opcode 8, subcode
                /// 13.
                /// </summary>
                public void SequenceDataCollectionConfigure(Func<Requests.Sequence.DataCollectionConfigureRequest, RequestMetadata, Requests.Sequence.DataCollectionConfigureResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(opcode: 8, subcode: 13, contextKey: contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Requests.Sequence.DataCollectionConfigureRequest)request, requestMetadata);
                        }

                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, 1416258222 /* Garvaren.Automation1.Communication.Requests.Sequence.DataCollectionConfigureRequest */));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for DataCollectionStartRequest at opcode 8, subcode 14. It
                /// is independent of the configure registration at subcode 13; neither requires the
                /// other to exist.
                /// </summary>
                public void SequenceDataCollectionStart(Func<Requests.Sequence.DataCollectionStartRequest, RequestMetadata, Requests.Sequence.DataCollectionStartResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(opcode: 8, subcode: 14, contextKey: contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Requests.Sequence.DataCollectionStartRequest)request, requestMetadata);
                        }

                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, -1684726028 /* Garvaren.Automation1.Communication.Requests.Sequence.DataCollectionStartRequest */));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for DataCollectionGetSamplesRequest at opcode 8, subcode
                /// 15, the highest Sequence subcode used here.
                /// </summary>
                public void SequenceDataCollectionGetSamples(Func<Requests.Sequence.DataCollectionGetSamplesRequest, RequestMetadata, Requests.Sequence.DataCollectionGetSamplesResponse> newHandler, int contextKey)
                {
                    // Example: contextKey 4 gives (8, 15, 4).
                    RoutingKey key = new RoutingKey(opcode: 8, subcode: 15, contextKey: contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            // Casts the IRequest to DataCollectionGetSamplesRequest; the typed
                            // response comes back as IResponse.
                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Requests.Sequence.DataCollectionGetSamplesRequest)request, requestMetadata);
                        }

                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, -499952429 /* Garvaren.Automation1.Communication.Requests.Sequence.DataCollectionGetSamplesRequest */));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }

                        // Rethrows after restoring the slot, so the caller sees the exception from
                        // the duplicate check or from the server call.
                        throw;
                    }
                }
            }
        }
    }
}
