/*
 * Adds client-side calls and handler registrations for server, SMC, sequence, file and
 * compiler-utility requests. Each SendHelper method passes its request to requestLayer.SendRequest
 * with a fixed time limit and casts the result to the matching response type. The two Sequence
 * command-queue waits pass Timeout.InfiniteTimeSpan, and every other call passes 5000 ms. Each
 * RegisterHelper method builds a RoutingKey from a fixed opcode and subcode plus the caller's
 * contextKey. It stores a type-casting wrapper in registrationList.requestRegistrations under
 * registrationLock. All but the two Server methods then send ServerRegister, and on any failure
 * each method writes the earlier entry back and rethrows.
 */
namespace Garvaren.Automation1.Communication
{
    using System;
    using System.Threading;
    using Garvaren.Automation1.Communication.ClientServer;

    public sealed partial class Requester
    {
        public sealed partial class SendHelper
        {
            /// <summary>
            /// Gets the serial number of the controller.
            /// </summary>
            public Requests.Server.GetSerialNumberResponse ServerGetSerialNumber(Requests.Server.GetSerialNumberRequest request)
            {
                // Casts the result of SendRequest to GetSerialNumberResponse, so a reply of any
                // other type throws InvalidCastException here rather than later.
                // TimeSpan.FromMilliseconds(5000) is five seconds.
                return (Requests.Server.GetSerialNumberResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Gets the name of the controller.
            /// </summary>
            public Requests.Server.GetControllerNameResponse ServerGetControllerName(Requests.Server.GetControllerNameRequest request)
            {
                // Same five-second limit as the serial-number call; only the cast target differs.
                return (Requests.Server.GetControllerNameResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Creates the command queue of a task and starts it.
            /// </summary>
            public Requests.Smc.CommandQueueInitializeAndStartResponse SmcCommandQueueInitializeAndStart(Requests.Smc.CommandQueueInitializeAndStartRequest request)
            {
                // Initialize-and-start gets the same 5000 ms limit as the plain start and pause
                // calls below.
                return (Requests.Smc.CommandQueueInitializeAndStartResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Starts the command queue of a task.
            /// </summary>
            public Requests.Smc.CommandQueueStartResponse SmcCommandQueueStart(Requests.Smc.CommandQueueStartRequest request)
            {
                // The TimeSpan is built anew on each call, so changing the value here affects only
                // this request.
                return (Requests.Smc.CommandQueueStartResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Pauses the command queue of a task.
            /// </summary>
            public Requests.Smc.CommandQueuePauseResponse SmcCommandQueuePause(Requests.Smc.CommandQueuePauseRequest request)
            {
                // A mismatched reply type throws InvalidCastException back to the caller of this
                // method.
                return (Requests.Smc.CommandQueuePauseResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Adds a compiled command to the command queue of a task.
            /// </summary>
            public Requests.Smc.CommandQueueAddCommandResponse SmcCommandQueueAddCommand(Requests.Smc.CommandQueueAddCommandRequest request)
            {
                // Each call is one SendRequest round trip with its own 5000 ms limit.
                return (Requests.Smc.CommandQueueAddCommandResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Sets the manual feedrate override of a task.
            /// </summary>
            public Requests.Smc.MfoValueSetResponse SmcMfoValueSet(Requests.Smc.MfoValueSetRequest request)
            {
                // Cast target is MfoValueSetResponse, with the common five-second limit.
                return (Requests.Smc.MfoValueSetResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Gets task integer variables.
            /// </summary>
            public Requests.Smc.VariableGetTaskIntegersResponse SmcVariableGetTaskIntegers(Requests.Smc.VariableGetTaskIntegersRequest request)
            {
                // Integer read; the paired write below uses the same limit, so a read and a write
                // cost two separate round trips.
                return (Requests.Smc.VariableGetTaskIntegersResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Sets task integer variables.
            /// </summary>
            public Requests.Smc.VariableSetTaskIntegersResponse SmcVariableSetTaskIntegers(Requests.Smc.VariableSetTaskIntegersRequest request)
            {
                // Integer write, with the same cast-and-limit pattern as the read above.
                return (Requests.Smc.VariableSetTaskIntegersResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Gets task real variables.
            /// </summary>
            public Requests.Smc.VariableGetTaskRealsResponse SmcVariableGetTaskReals(Requests.Smc.VariableGetTaskRealsRequest request)
            {
                // Real-variable read, limited to 5000 ms like the integer calls.
                return (Requests.Smc.VariableGetTaskRealsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Sets task real variables.
            /// </summary>
            public Requests.Smc.VariableSetTaskRealsResponse SmcVariableSetTaskReals(Requests.Smc.VariableSetTaskRealsRequest request)
            {
                // Real-variable write; a reply of the wrong type throws InvalidCastException here.
                return (Requests.Smc.VariableSetTaskRealsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Gets task string variables.
            /// </summary>
            public Requests.Smc.VariableGetTaskStringsResponse SmcVariableGetTaskStrings(Requests.Smc.VariableGetTaskStringsRequest request)
            {
                // String-variable read, with the common five-second limit.
                return (Requests.Smc.VariableGetTaskStringsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Sets task string variables.
            /// </summary>
            public Requests.Smc.VariableSetTaskStringsResponse SmcVariableSetTaskStrings(Requests.Smc.VariableSetTaskStringsRequest request)
            {
                // String-variable write, the last of the six task-variable calls, all limited to
                // 5000 ms.
                return (Requests.Smc.VariableSetTaskStringsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Waits until the command queue of a task is empty. The controller bounds the wait.
            /// </summary>
            public Requests.Sequence.CommandQueueWaitUntilEmptyResponse SequenceCommandQueueWaitUntilEmpty(Requests.Sequence.CommandQueueWaitUntilEmptyRequest request)
            {
                // Timeout.InfiniteTimeSpan is -1 ms, so the client passes no time limit, and this
                // method returns only when SendRequest returns.
                return (Requests.Sequence.CommandQueueWaitUntilEmptyResponse)this.requestLayer.SendRequest(request, Timeout.InfiniteTimeSpan);
            }

            /// <summary>
            /// Stops the command queue of a task and waits for it. The controller bounds the wait.
            /// </summary>
            public Requests.Sequence.CommandQueueStopAndWaitResponse SequenceCommandQueueStopAndWait(Requests.Sequence.CommandQueueStopAndWaitRequest request)
            {
                // Like the wait-until-empty call, this passes InfiniteTimeSpan instead of 5000 ms;
                // these two are the only calls here without a finite limit.
                return (Requests.Sequence.CommandQueueStopAndWaitResponse)this.requestLayer.SendRequest(request, Timeout.InfiniteTimeSpan);
            }

            /// <summary>
            /// Reads elements of the drive array of an axis.
            /// </summary>
            public Requests.Sequence.DriveArrayReadFromSmcResponse SequenceDriveArrayReadFromSmc(Requests.Sequence.DriveArrayReadFromSmcRequest request)
            {
                // The limit returns to the finite 5000 ms used by the rest of the Sequence calls.
                return (Requests.Sequence.DriveArrayReadFromSmcResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Reads values of an industrial ethernet mapping.
            /// </summary>
            public Requests.Sequence.IndustrialEthernetMappingReadFromSmcResponse SequenceIndustrialEthernetMappingReadFromSmc(Requests.Sequence.IndustrialEthernetMappingReadFromSmcRequest request)
            {
                // Mapping read with the common five-second limit.
                return (Requests.Sequence.IndustrialEthernetMappingReadFromSmcResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Writes values of an industrial ethernet mapping.
            /// </summary>
            public Requests.Sequence.IndustrialEthernetMappingWriteToSmcResponse SequenceIndustrialEthernetMappingWriteToSmc(Requests.Sequence.IndustrialEthernetMappingWriteToSmcRequest request)
            {
                // Mapping write, cast to IndustrialEthernetMappingWriteToSmcResponse.
                return (Requests.Sequence.IndustrialEthernetMappingWriteToSmcResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Gets files together with their modified times.
            /// </summary>
            public Requests.File.GetFilesWithMetadataResponse FileGetFilesWithMetadata(Requests.File.GetFilesWithMetadataRequest request)
            {
                // File read; the whole exchange, however many files the request names, shares one
                // 5000 ms limit.
                return (Requests.File.GetFilesWithMetadataResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Writes files and sets their modified times.
            /// </summary>
            public Requests.File.SetFilesWithMetadataResponse FileSetFilesWithMetadata(Requests.File.SetFilesWithMetadataRequest request)
            {
                // File write, also bounded by a single 5000 ms limit per call.
                return (Requests.File.SetFilesWithMetadataResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Replaces the user file system and the configuration with the given files.
            /// </summary>
            public Requests.File.RestoreFileSystemWithMetadataResponse FileRestoreFileSystemWithMetadata(Requests.File.RestoreFileSystemWithMetadataRequest request)
            {
                // The restore gets the same 5000 ms limit as a single-file call.
                return (Requests.File.RestoreFileSystemWithMetadataResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Gets the compiled AeroScript mappings library.
            /// </summary>
            public Requests.CompilerUtilities.GetAeroScriptMappingsLibraryResponse CompilerUtilitiesGetAeroScriptMappingsLibrary(Requests.CompilerUtilities.GetAeroScriptMappingsLibraryRequest request)
            {
                // Last send method; it uses the same cast-and-limit pattern as all the others
                // except the two waits.
                return (Requests.CompilerUtilities.GetAeroScriptMappingsLibraryResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }
        }

        public sealed partial class RegistrationList
        {
            public sealed partial class RegisterHelper
            {
                /// <summary>
                /// Registers a handler for GetSerialNumberRequest under (2, 14, contextKey). Throws if a handler is already registered.
                /// </summary>
                public void ServerGetSerialNumber(Func<Requests.Server.GetSerialNumberRequest, RequestMetadata, Requests.Server.GetSerialNumberResponse> newHandler, int contextKey)
                {
                    // With contextKey 5 the key is built from 2, 14 and 5. Opcode 2 is shared with
                    // ServerGetControllerName, which uses subcode 15 instead.
                    var routingKey = new RoutingKey(2, 14, contextKey);
                    // The catch block reads oldHandler, so it must be definitely assigned before
                    // the try; null stands for no prior handler.
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // TryGetValue sets oldHandler to null when the key is absent, so both
                            // a missing key and a key mapped to null pass the check below.
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                // Thrown while the lock is held; the catch then writes the
                                // existing handler back, which leaves the table unchanged.
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The wrapper casts each IRequest to GetSerialNumberRequest when it is
                            // invoked, so a request of another type under this key throws
                            // InvalidCastException at dispatch.
                            this.registrationList.requestRegistrations[routingKey] =
                                (request, requestMetadata) => newHandler((Requests.Server.GetSerialNumberRequest)request, requestMetadata);
                        }
                    }
                    catch
                    {
                        // Unlike the SMC, Sequence, File and compiler-utility methods below,
                        // nothing is sent to the server after the store, so a successful call
                        // changes only the local table.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        // throw; keeps the original exception and its stack trace for the caller.
                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for GetControllerNameRequest under (2, 15, contextKey). Throws if a handler is already registered.
                /// </summary>
                public void ServerGetControllerName(Func<Requests.Server.GetControllerNameRequest, RequestMetadata, Requests.Server.GetControllerNameResponse> newHandler, int contextKey)
                {
                    // With contextKey 5 the key is built from 2, 15 and 5, a different key from
                    // the serial-number registration.
                    var routingKey = new RoutingKey(2, 15, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // The lookup and the store below happen under one lock, so two threads
                            // registering the same key cannot both pass the check.
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The wrapper casts to GetControllerNameRequest; as with the serial
                            // number, no ServerRegister follows.
                            this.registrationList.requestRegistrations[routingKey] =
                                (request, requestMetadata) => newHandler((Requests.Server.GetControllerNameRequest)request, requestMetadata);
                        }
                    }
                    catch
                    {
                        // Restores oldHandler; after a duplicate this writes the same handler
                        // back.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for CommandQueueInitializeAndStartRequest under (3, 146, contextKey). Throws if a handler is already registered. The server is told to route the request here.
                /// </summary>
                public void SmcCommandQueueInitializeAndStart(Func<Requests.Smc.CommandQueueInitializeAndStartRequest, RequestMetadata, Requests.Smc.CommandQueueInitializeAndStartResponse> newHandler, int contextKey)
                {
                    // Opcode 3 groups the SMC registrations; subcodes 146 to 156 follow in order
                    // through SmcVariableSetTaskStrings.
                    var routingKey = new RoutingKey(3, 146, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // A key left mapped to null by an earlier failed ServerRegister reads
                            // back as null and is treated as free.
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The handler becomes visible in the table before the server is told;
                            // a concurrent registration of the same key after this point gets the
                            // duplicate exception.
                            this.registrationList.requestRegistrations[routingKey] =
                                (request, requestMetadata) => newHandler((Requests.Smc.CommandQueueInitializeAndStartRequest)request, requestMetadata);
                        }

                        // Called after the lock is released, so a slow server call does not block
                        // other registrations. The key's Opcode, Subcode and ContextKey are sent
                        // together with the fixed value 733570235, which is passed unchanged.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 733570235));
                    }
                    catch
                    {
                        // Reached on a duplicate or on a ServerRegister failure. In the second
                        // case oldHandler is null, so the key stays mapped to null, and the check
                        // above accepts a retry.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for CommandQueueStartRequest under (3, 147, contextKey). Throws if a handler is already registered. The server is told to route the request here.
                /// </summary>
                public void SmcCommandQueueStart(Func<Requests.Smc.CommandQueueStartRequest, RequestMetadata, Requests.Smc.CommandQueueStartResponse> newHandler, int contextKey)
                {
                    // With contextKey 2 the key is built from 3, 147 and 2.
                    var routingKey = new RoutingKey(3, 147, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The wrapper casts to CommandQueueStartRequest; the handler's
                            // response is returned as IResponse.
                            this.registrationList.requestRegistrations[routingKey] =
                                (request, requestMetadata) => newHandler((Requests.Smc.CommandQueueStartRequest)request, requestMetadata);
                        }

                        // Sent outside the lock with the fixed last value 298373046; an exception
                        // from here runs the catch below.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 298373046));
                    }
                    catch
                    {
                        // After a failed send this writes null back under the key instead of
                        // removing it.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for CommandQueuePauseRequest under (3, 148, contextKey). Throws if a handler is already registered. The server is told to route the request here.
                /// </summary>
                public void SmcCommandQueuePause(Func<Requests.Smc.CommandQueuePauseRequest, RequestMetadata, Requests.Smc.CommandQueuePauseResponse> newHandler, int contextKey)
                {
                    // With contextKey 0 the key is built from 3, 148 and 0.
                    var routingKey = new RoutingKey(3, 148, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The wrapper casts to CommandQueuePauseRequest when a request arrives
                            // under this key.
                            this.registrationList.requestRegistrations[routingKey] =
                                (request, requestMetadata) => newHandler((Requests.Smc.CommandQueuePauseRequest)request, requestMetadata);
                        }

                        // The fixed last value -1913806696 is negative and is passed as is, with
                        // no conversion.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -1913806696));
                    }
                    catch
                    {
                        // Takes the lock again, because the first lock was released before
                        // ServerRegister.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for CommandQueueAddCommandRequest under (3, 149, contextKey). Throws if a handler is already registered. The server is told to route the request here.
                /// </summary>
                public void SmcCommandQueueAddCommand(Func<Requests.Smc.CommandQueueAddCommandRequest, RequestMetadata, Requests.Smc.CommandQueueAddCommandResponse> newHandler, int contextKey)
                {
                    // Subcode 149 is for the add-command request; contextKey 4 gives the key (3,
                    // 149, 4).
                    var routingKey = new RoutingKey(3, 149, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The wrapper casts to CommandQueueAddCommandRequest.
                            this.registrationList.requestRegistrations[routingKey] =
                                (request, requestMetadata) => newHandler((Requests.Smc.CommandQueueAddCommandRequest)request, requestMetadata);
                        }

                        // A failure here comes after the local store, so the catch must undo that
                        // store.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 1858213897));
                    }
                    catch
                    {
                        // Writes oldHandler back; on a failed send that value is null.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for MfoValueSetRequest under (3, 150, contextKey). Throws if a handler is already registered. The server is told to route the request here.
                /// </summary>
                public void SmcMfoValueSet(Func<Requests.Smc.MfoValueSetRequest, RequestMetadata, Requests.Smc.MfoValueSetResponse> newHandler, int contextKey)
                {
                    // With contextKey 1 the key is built from 3, 150 and 1.
                    var routingKey = new RoutingKey(3, 150, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The wrapper casts to MfoValueSetRequest; a mismatched request type
                            // throws at dispatch, not here.
                            this.registrationList.requestRegistrations[routingKey] =
                                (request, requestMetadata) => newHandler((Requests.Smc.MfoValueSetRequest)request, requestMetadata);
                        }

                        // Announces the key with the fixed last value -1908459856, after the lock
                        // is released.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -1908459856));
                    }
                    catch
                    {
                        // Undoes the local store when the duplicate check or ServerRegister
                        // throws.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for VariableGetTaskIntegersRequest under (3, 151, contextKey). Throws if a handler is already registered. The server is told to route the request here.
                /// </summary>
                public void SmcVariableGetTaskIntegers(Func<Requests.Smc.VariableGetTaskIntegersRequest, RequestMetadata, Requests.Smc.VariableGetTaskIntegersResponse> newHandler, int contextKey)
                {
                    // Subcode 151 begins the six task-variable registrations, which run in get/set
                    // pairs for integers, reals and strings.
                    var routingKey = new RoutingKey(3, 151, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The wrapper casts to VariableGetTaskIntegersRequest.
                            this.registrationList.requestRegistrations[routingKey] =
                                (request, requestMetadata) => newHandler((Requests.Smc.VariableGetTaskIntegersRequest)request, requestMetadata);
                        }

                        // The fixed last value here is 1755694109, sent alongside the key's three
                        // parts.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 1755694109));
                    }
                    catch
                    {
                        // The restore runs under the lock so it cannot interleave with another
                        // registration's lookup.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for VariableSetTaskIntegersRequest under (3, 152, contextKey). Throws if a handler is already registered. The server is told to route the request here.
                /// </summary>
                public void SmcVariableSetTaskIntegers(Func<Requests.Smc.VariableSetTaskIntegersRequest, RequestMetadata, Requests.Smc.VariableSetTaskIntegersResponse> newHandler, int contextKey)
                {
                    // With contextKey 3 the key is built from 3, 152 and 3.
                    var routingKey = new RoutingKey(3, 152, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The wrapper casts to VariableSetTaskIntegersRequest.
                            this.registrationList.requestRegistrations[routingKey] =
                                (request, requestMetadata) => newHandler((Requests.Smc.VariableSetTaskIntegersRequest)request, requestMetadata);
                        }

                        // Sent after the store; the fixed last value -2106128212 is passed
                        // unchanged.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -2106128212));
                    }
                    catch
                    {
                        // Puts back the earlier value, which is null after a failed send.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for VariableGetTaskRealsRequest under (3, 153, contextKey). Throws if a handler is already registered. The server is told to route the request here.
                /// </summary>
                public void SmcVariableGetTaskReals(Func<Requests.Smc.VariableGetTaskRealsRequest, RequestMetadata, Requests.Smc.VariableGetTaskRealsResponse> newHandler, int contextKey)
                {
                    // Subcode 153 is for the real-variable read; contextKey 6 gives (3, 153, 6).
                    var routingKey = new RoutingKey(3, 153, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The wrapper casts to VariableGetTaskRealsRequest.
                            this.registrationList.requestRegistrations[routingKey] =
                                (request, requestMetadata) => newHandler((Requests.Smc.VariableGetTaskRealsRequest)request, requestMetadata);
                        }

                        // ServerRegister gets the fixed last value 897130590.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 897130590));
                    }
                    catch
                    {
                        // Restores oldHandler before the exception is rethrown.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for VariableSetTaskRealsRequest under (3, 154, contextKey). Throws if a handler is already registered. The server is told to route the request here.
                /// </summary>
                public void SmcVariableSetTaskReals(Func<Requests.Smc.VariableSetTaskRealsRequest, RequestMetadata, Requests.Smc.VariableSetTaskRealsResponse> newHandler, int contextKey)
                {
                    // With contextKey 1 the key is built from 3, 154 and 1.
                    var routingKey = new RoutingKey(3, 154, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The wrapper casts to VariableSetTaskRealsRequest.
                            this.registrationList.requestRegistrations[routingKey] =
                                (request, requestMetadata) => newHandler((Requests.Smc.VariableSetTaskRealsRequest)request, requestMetadata);
                        }

                        // Sent outside the lock with the fixed last value -1892077654.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -1892077654));
                    }
                    catch
                    {
                        // On a duplicate this write is a no-op in effect, since the same handler
                        // goes back.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for VariableGetTaskStringsRequest under (3, 155, contextKey). Throws if a handler is already registered. The server is told to route the request here.
                /// </summary>
                public void SmcVariableGetTaskStrings(Func<Requests.Smc.VariableGetTaskStringsRequest, RequestMetadata, Requests.Smc.VariableGetTaskStringsResponse> newHandler, int contextKey)
                {
                    // Subcode 155 is for the string-variable read.
                    var routingKey = new RoutingKey(3, 155, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The wrapper casts to VariableGetTaskStringsRequest.
                            this.registrationList.requestRegistrations[routingKey] =
                                (request, requestMetadata) => newHandler((Requests.Smc.VariableGetTaskStringsRequest)request, requestMetadata);
                        }

                        // The fixed last value is 1634565907.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 1634565907));
                    }
                    catch
                    {
                        // After a failed send the key remains in the table with a null value.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for VariableSetTaskStringsRequest under (3, 156, contextKey). Throws if a handler is already registered. The server is told to route the request here.
                /// </summary>
                public void SmcVariableSetTaskStrings(Func<Requests.Smc.VariableSetTaskStringsRequest, RequestMetadata, Requests.Smc.VariableSetTaskStringsResponse> newHandler, int contextKey)
                {
                    // Subcode 156 is the last SMC subcode registered here.
                    var routingKey = new RoutingKey(3, 156, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The wrapper casts to VariableSetTaskStringsRequest.
                            this.registrationList.requestRegistrations[routingKey] =
                                (request, requestMetadata) => newHandler((Requests.Smc.VariableSetTaskStringsRequest)request, requestMetadata);
                        }

                        // The fixed last value is 1026714034; an exception here undoes the store
                        // above.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 1026714034));
                    }
                    catch
                    {
                        // Restores oldHandler and then rethrows below.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for CommandQueueWaitUntilEmptyRequest under (8, 51, contextKey). Throws if a handler is already registered. The server is told to route the request here.
                /// </summary>
                public void SequenceCommandQueueWaitUntilEmpty(Func<Requests.Sequence.CommandQueueWaitUntilEmptyRequest, RequestMetadata, Requests.Sequence.CommandQueueWaitUntilEmptyResponse> newHandler, int contextKey)
                {
                    // Opcode 8 groups the Sequence registrations, with subcodes 51 to 55;
                    // contextKey 2 gives (8, 51, 2).
                    var routingKey = new RoutingKey(8, 51, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The wrapper casts to CommandQueueWaitUntilEmptyRequest. The matching
                            // send method has no client time limit, but registration itself does
                            // not depend on that.
                            this.registrationList.requestRegistrations[routingKey] =
                                (request, requestMetadata) => newHandler((Requests.Sequence.CommandQueueWaitUntilEmptyRequest)request, requestMetadata);
                        }

                        // The fixed last value is -1954128848, passed unchanged.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -1954128848));
                    }
                    catch
                    {
                        // Same undo as in the SMC methods: the stored wrapper is replaced by
                        // oldHandler.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for CommandQueueStopAndWaitRequest under (8, 52, contextKey). Throws if a handler is already registered. The server is told to route the request here.
                /// </summary>
                public void SequenceCommandQueueStopAndWait(Func<Requests.Sequence.CommandQueueStopAndWaitRequest, RequestMetadata, Requests.Sequence.CommandQueueStopAndWaitResponse> newHandler, int contextKey)
                {
                    // With contextKey 0 the key is built from 8, 52 and 0.
                    var routingKey = new RoutingKey(8, 52, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The wrapper casts to CommandQueueStopAndWaitRequest.
                            this.registrationList.requestRegistrations[routingKey] =
                                (request, requestMetadata) => newHandler((Requests.Sequence.CommandQueueStopAndWaitRequest)request, requestMetadata);
                        }

                        // The fixed last value is 1310426554.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 1310426554));
                    }
                    catch
                    {
                        // Reacquires the lock released before ServerRegister.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for DriveArrayReadFromSmcRequest under (8, 53, contextKey). Throws if a handler is already registered. The server is told to route the request here.
                /// </summary>
                public void SequenceDriveArrayReadFromSmc(Func<Requests.Sequence.DriveArrayReadFromSmcRequest, RequestMetadata, Requests.Sequence.DriveArrayReadFromSmcResponse> newHandler, int contextKey)
                {
                    // Subcode 53 is for the drive-array read.
                    var routingKey = new RoutingKey(8, 53, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The wrapper casts to DriveArrayReadFromSmcRequest.
                            this.registrationList.requestRegistrations[routingKey] =
                                (request, requestMetadata) => newHandler((Requests.Sequence.DriveArrayReadFromSmcRequest)request, requestMetadata);
                        }

                        // The fixed last value is 1882630544.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 1882630544));
                    }
                    catch
                    {
                        // Writes back oldHandler, which is null after a failed send.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for IndustrialEthernetMappingReadFromSmcRequest under (8, 54, contextKey). Throws if a handler is already registered. The server is told to route the request here.
                /// </summary>
                public void SequenceIndustrialEthernetMappingReadFromSmc(Func<Requests.Sequence.IndustrialEthernetMappingReadFromSmcRequest, RequestMetadata, Requests.Sequence.IndustrialEthernetMappingReadFromSmcResponse> newHandler, int contextKey)
                {
                    // Subcode 54 is for the mapping read; contextKey 9 gives (8, 54, 9).
                    var routingKey = new RoutingKey(8, 54, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The wrapper casts to IndustrialEthernetMappingReadFromSmcRequest.
                            this.registrationList.requestRegistrations[routingKey] =
                                (request, requestMetadata) => newHandler((Requests.Sequence.IndustrialEthernetMappingReadFromSmcRequest)request, requestMetadata);
                        }

                        // The fixed last value is 881253921.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 881253921));
                    }
                    catch
                    {
                        // Undoes the store when the duplicate check or the send throws.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for IndustrialEthernetMappingWriteToSmcRequest under (8, 55, contextKey). Throws if a handler is already registered. The server is told to route the request here.
                /// </summary>
                public void SequenceIndustrialEthernetMappingWriteToSmc(Func<Requests.Sequence.IndustrialEthernetMappingWriteToSmcRequest, RequestMetadata, Requests.Sequence.IndustrialEthernetMappingWriteToSmcResponse> newHandler, int contextKey)
                {
                    // Subcode 55 is the last Sequence subcode registered here.
                    var routingKey = new RoutingKey(8, 55, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The wrapper casts to IndustrialEthernetMappingWriteToSmcRequest.
                            this.registrationList.requestRegistrations[routingKey] =
                                (request, requestMetadata) => newHandler((Requests.Sequence.IndustrialEthernetMappingWriteToSmcRequest)request, requestMetadata);
                        }

                        // The fixed last value is -1556738596, passed as is.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -1556738596));
                    }
                    catch
                    {
                        // Restores oldHandler before rethrowing.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for GetFilesWithMetadataRequest under (4, 52, contextKey). Throws if a handler is already registered. The server is told to route the request here.
                /// </summary>
                public void FileGetFilesWithMetadata(Func<Requests.File.GetFilesWithMetadataRequest, RequestMetadata, Requests.File.GetFilesWithMetadataResponse> newHandler, int contextKey)
                {
                    // Opcode 4 groups the File registrations, with subcodes 52 to 54; contextKey 1
                    // gives (4, 52, 1).
                    var routingKey = new RoutingKey(4, 52, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The wrapper casts to GetFilesWithMetadataRequest.
                            this.registrationList.requestRegistrations[routingKey] =
                                (request, requestMetadata) => newHandler((Requests.File.GetFilesWithMetadataRequest)request, requestMetadata);
                        }

                        // The fixed last value is -1221182792.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -1221182792));
                    }
                    catch
                    {
                        // After a failed send the key keeps a null entry, which a later
                        // registration may overwrite.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for SetFilesWithMetadataRequest under (4, 53, contextKey). Throws if a handler is already registered. The server is told to route the request here.
                /// </summary>
                public void FileSetFilesWithMetadata(Func<Requests.File.SetFilesWithMetadataRequest, RequestMetadata, Requests.File.SetFilesWithMetadataResponse> newHandler, int contextKey)
                {
                    // With contextKey 3 the key is built from 4, 53 and 3.
                    var routingKey = new RoutingKey(4, 53, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The wrapper casts to SetFilesWithMetadataRequest.
                            this.registrationList.requestRegistrations[routingKey] =
                                (request, requestMetadata) => newHandler((Requests.File.SetFilesWithMetadataRequest)request, requestMetadata);
                        }

                        // The fixed last value is 279583750.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 279583750));
                    }
                    catch
                    {
                        // Reacquires the lock to undo the store.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for RestoreFileSystemWithMetadataRequest under (4, 54, contextKey). Throws if a handler is already registered. The server is told to route the request here.
                /// </summary>
                public void FileRestoreFileSystemWithMetadata(Func<Requests.File.RestoreFileSystemWithMetadataRequest, RequestMetadata, Requests.File.RestoreFileSystemWithMetadataResponse> newHandler, int contextKey)
                {
                    // Subcode 54 is the last File subcode registered here.
                    var routingKey = new RoutingKey(4, 54, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The wrapper casts to RestoreFileSystemWithMetadataRequest.
                            this.registrationList.requestRegistrations[routingKey] =
                                (request, requestMetadata) => newHandler((Requests.File.RestoreFileSystemWithMetadataRequest)request, requestMetadata);
                        }

                        // The fixed last value is -2039470182.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -2039470182));
                    }
                    catch
                    {
                        // Restores oldHandler; a duplicate leaves the original handler in place.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for GetAeroScriptMappingsLibraryRequest under (13, 3, contextKey). Throws if a handler is already registered. The server is told to route the request here.
                /// </summary>
                public void CompilerUtilitiesGetAeroScriptMappingsLibrary(Func<Requests.CompilerUtilities.GetAeroScriptMappingsLibraryRequest, RequestMetadata, Requests.CompilerUtilities.GetAeroScriptMappingsLibraryResponse> newHandler, int contextKey)
                {
                    // Opcode 13 with subcode 3 is the only compiler-utility key here; contextKey 2
                    // gives (13, 3, 2).
                    var routingKey = new RoutingKey(13, 3, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The wrapper casts to GetAeroScriptMappingsLibraryRequest.
                            this.registrationList.requestRegistrations[routingKey] =
                                (request, requestMetadata) => newHandler((Requests.CompilerUtilities.GetAeroScriptMappingsLibraryRequest)request, requestMetadata);
                        }

                        // The fixed last value is -862707802, sent with the key's three parts
                        // after the lock is released.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -862707802));
                    }
                    catch
                    {
                        // Same undo as in every method above: oldHandler goes back under the key.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[routingKey] = oldHandler;
                        }
                        // throw; rethrows with the original stack trace intact.
                        throw;
                    }
                }
            }
        }
    }
}
