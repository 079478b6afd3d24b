/*
 * Registers typed request handlers in the enclosing registration list's shared routing table. Each
 * entry is keyed by a RoutingKey built from a fixed opcode, a fixed subcode and the caller's
 * context key. Each public method wraps the caller's typed handler in a delegate over IRequest and
 * IResponse that downcasts the request, then stores it under registrationList.registrationLock
 * once it has checked that no non-null handler holds the key. The Server methods, on opcode 2,
 * only update the local table; the Smc methods, on opcode 3, then also send a RegisterRequest
 * through sendHelper. On any exception, a catch writes the previously read value back under the
 * lock and rethrows.
 */
namespace Garvaren.Automation1.Communication
{
    using System;
    using Garvaren.Automation1.Communication.ClientServer;
    using Garvaren.Automation1.Communication.Requests.Server;
    using Garvaren.Automation1.Communication.Requests.Smc;

    public sealed partial class Requester
    {
        public sealed partial class RegistrationList
        {
            public sealed partial class RegisterHelper
            {
                /// <summary>
                /// Owner of the routing table and its lock; every method here reads and writes
                /// registrationList.requestRegistrations only while holding
                /// registrationList.registrationLock.
                /// </summary>
                private readonly RegistrationList registrationList;
                /// <summary>
                /// Used only by the Smc methods, after their local entry is stored, to send a
                /// RegisterRequest carrying the same opcode, subcode and context key.
                /// </summary>
                private readonly SendHelper sendHelper;

                /// <summary>
                /// Both collaborators are required: a null for either throws ArgumentNullException
                /// naming that parameter, so the methods below dereference the fields without
                /// further checks.
                /// </summary>
                internal RegisterHelper(RegistrationList registrationList, SendHelper sendHelper)
                {
                    this.registrationList = registrationList ?? throw new ArgumentNullException("registrationList");
                    this.sendHelper = sendHelper ?? throw new ArgumentNullException("sendHelper");
                }

                /// <summary>
                /// Registers the handler for key (2, 1, contextKey). For example, contextKey 7
                /// gives key (2, 1, 7); a second call with 7 throws the duplicate-registration
                /// exception, while a call with 8 creates a separate entry.
                /// </summary>
                public void ServerRegister(Func<RegisterRequest, RequestMetadata, RegisterResponse> newHandler, int contextKey)
                {
                    // Only contextKey varies between calls, so each context key can hold at most
                    // one handler for this opcode and subcode pair.
                    var routingKey = new RoutingKey(2, (ushort)1, contextKey);
                    // Stays null unless TryGetValue finds an entry; the catch writes this value
                    // back, so its starting value decides what the table holds after a failure.
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    try
                    {
                        // The lookup and the insert happen inside one lock, so when two threads
                        // register the same key at once, one stores its wrapper and the other
                        // finds it and throws.
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                            // Only a non-null value counts as a duplicate. An entry whose value is
                            // null, such as one left by an earlier rolled-back registration, does
                            // not block a new one.
                            if (func != null)
                            {
                                // The exception leaves the lock block, which releases the lock,
                                // and then reaches the catch, which writes the existing handler
                                // back unchanged.
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The wrapper adapts the typed handler to the table's common
                            // Func<IRequest, RequestMetadata, IResponse> shape; the typed response
                            // is returned through its IResponse type.
                            registrationList.requestRegistrations[routingKey] = delegate(IRequest request, RequestMetadata
                                requestMetadata)
                            {
                                // The cast runs at each dispatch, not at registration. An IRequest
                                // that is not a RegisterRequest throws InvalidCastException when
                                // the wrapper is invoked.
                                return newHandler((RegisterRequest) request, requestMetadata);
                            };
                        }
                    }
                    catch
                    {
                        // The lock is taken again because the first one was already released when
                        // the exception left its block.
                        lock (registrationList.registrationLock)
                        {
                            // On a duplicate this rewrites the existing handler, leaving the table
                            // as it was. When no entry existed, func is null, so the key stays
                            // present but maps to null rather than being removed.
                            registrationList.requestRegistrations[routingKey] = func;
                        }

                        // A bare throw rethrows the original exception and keeps its stack trace.
                        throw;
                    }
                }

                /// <summary>
                /// Same pattern as ServerRegister, for key (2, 2, contextKey). Like every Server
                /// method here, it makes no sendHelper call, so the registration stays local.
                /// </summary>
                public void ServerUnregister(Func<UnregisterRequest, RequestMetadata, UnregisterResponse> newHandler,
                    int contextKey)
                {
                    // Subcode 2 is the only difference from ServerRegister's key, so both can be
                    // registered under the same contextKey without a duplicate error.
                    var routingKey = new RoutingKey(2, (ushort)2,
                        contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            // If the key is absent, func keeps its null value, and that null is
                            // what the catch writes back.
                            registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                            if (func != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[routingKey] = delegate(IRequest request, RequestMetadata
                                requestMetadata)
                            {
                                // Casts to UnregisterRequest, so dispatch must route only that
                                // request type to key (2, 2, contextKey), or the call throws
                                // InvalidCastException.
                                return newHandler((UnregisterRequest) request, requestMetadata);
                            };
                        }
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // Writes back the value read before the insert, under a fresh lock.
                            registrationList.requestRegistrations[routingKey] = func;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for key (2, 3, contextKey). It works only on the local
                /// table, like the other opcode-2 methods.
                /// </summary>
                public void ServerGetClients(Func<GetClientsRequest, RequestMetadata, GetClientsResponse> newHandler,
                    int contextKey)
                {
                    var routingKey = new RoutingKey(2, (ushort)3,
                        contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            // The existence check and the insert below share one lock, so no other
                            // registration can take the key between them.
                            registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                            if (func != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[routingKey] = delegate(IRequest request, RequestMetadata
                                requestMetadata)
                            {
                                // The typed handler receives the request cast to GetClientsRequest
                                // together with the unchanged metadata.
                                return newHandler((GetClientsRequest) request, requestMetadata);
                            };
                        }
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[routingKey] = func;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for key (2, 4, contextKey) using the same check, insert
                /// and rollback sequence as the methods above.
                /// </summary>
                public void ServerGetAvailableHyperWireCards(
                    Func<GetAvailableHyperWireCardsRequest, RequestMetadata, GetAvailableHyperWireCardsResponse>
                        newHandler, int contextKey)
                {
                    var routingKey = new RoutingKey(2, (ushort)4,
                        contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                            if (func != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The stored value is a fresh delegate that captures newHandler, so
                            // each registration holds its own wrapper even if the same handler
                            // instance is registered under several context keys.
                            registrationList.requestRegistrations[routingKey] = delegate(IRequest request, RequestMetadata
                                requestMetadata)
                            {
                                return newHandler((GetAvailableHyperWireCardsRequest) request, requestMetadata);
                            };
                        }
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[routingKey] = func;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for key (2, 5, contextKey); a second registration for the
                /// same contextKey fails until the entry's value is null again.
                /// </summary>
                public void ServerGetAllClientPermissions(
                    Func<GetAllClientPermissionsRequest, RequestMetadata, GetAllClientPermissionsResponse>
                        newHandler, int contextKey)
                {
                    var routingKey = new RoutingKey(2, (ushort)5,
                        contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            // TryGetValue is used instead of the indexer so that a missing key
                            // yields null rather than an exception.
                            registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                            if (func != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[routingKey] = delegate(IRequest request, RequestMetadata
                                requestMetadata)
                            {
                                return newHandler((GetAllClientPermissionsRequest) request, requestMetadata);
                            };
                        }
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[routingKey] = func;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for key (2, 6, contextKey). It shares opcode 2 with the
                /// other Server methods and differs only by subcode.
                /// </summary>
                public void ServerGetMyClientPermissions(
                    Func<GetMyClientPermissionsRequest, RequestMetadata, GetMyClientPermissionsResponse> newHandler,
                    int contextKey)
                {
                    var routingKey = new RoutingKey(2, (ushort)6,
                        contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                            if (func != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[routingKey] = delegate(IRequest request, RequestMetadata
                                requestMetadata)
                            {
                                // The request is cast to GetMyClientPermissionsRequest before the
                                // typed handler runs.
                                return newHandler((GetMyClientPermissionsRequest) request, requestMetadata);
                            };
                        }
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[routingKey] = func;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for key (2, 7, contextKey).
                /// </summary>
                public void ServerGetAccessControlStatus(
                    Func<GetAccessControlStatusRequest, RequestMetadata, GetAccessControlStatusResponse> newHandler,
                    int contextKey)
                {
                    var routingKey = new RoutingKey(2, (ushort)7,
                        contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                            if (func != null)
                            {
                                // The duplicate exception is built by ExceptionResolver and thrown
                                // from inside the lock; the catch then writes the same existing
                                // handler back.
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[routingKey] = delegate(IRequest request, RequestMetadata
                                requestMetadata)
                            {
                                return newHandler((GetAccessControlStatusRequest) request, requestMetadata);
                            };
                        }
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[routingKey] = func;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for key (2, 8, contextKey).
                /// </summary>
                public void ServerGetDomainInformation(
                    Func<GetDomainInformationRequest, RequestMetadata, GetDomainInformationResponse> newHandler,
                    int contextKey)
                {
                    var routingKey = new RoutingKey(2, (ushort)8,
                        contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                            if (func != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[routingKey] = delegate(IRequest request, RequestMetadata
                                requestMetadata)
                            {
                                // The cast targets GetDomainInformationRequest; a request of any
                                // other type fails at dispatch, not here.
                                return newHandler((GetDomainInformationRequest) request, requestMetadata);
                            };
                        }
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[routingKey] = func;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for key (2, 9, contextKey).
                /// </summary>
                public void ServerSetDateTimeInformation(
                    Func<SetDateTimeInformationRequest, RequestMetadata, SetDateTimeInformationResponse> newHandler,
                    int contextKey)
                {
                    var routingKey = new RoutingKey(2, (ushort)9,
                        contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                            if (func != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[routingKey] = delegate(IRequest request, RequestMetadata
                                requestMetadata)
                            {
                                return newHandler((SetDateTimeInformationRequest) request, requestMetadata);
                            };
                        }
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // With a duplicate, func is the handler already stored, so this
                            // assignment changes nothing; otherwise it sets the entry to null.
                            registrationList.requestRegistrations[routingKey] = func;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for key (2, 10, contextKey).
                /// </summary>
                public void ServerGetDateTimeInformation(
                    Func<GetDateTimeInformationRequest, RequestMetadata, GetDateTimeInformationResponse> newHandler,
                    int contextKey)
                {
                    var routingKey = new RoutingKey(2, (ushort)10,
                        contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                            if (func != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[routingKey] = delegate(IRequest request, RequestMetadata
                                requestMetadata)
                            {
                                // The cast targets GetDateTimeInformationRequest and the typed
                                // response is returned as IResponse.
                                return newHandler((GetDateTimeInformationRequest) request, requestMetadata);
                            };
                        }
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[routingKey] = func;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for key (2, 11, contextKey).
                /// </summary>
                public void ServerConvertToDateTimeInformation(
                    Func<ConvertToDateTimeInformationRequest, RequestMetadata, ConvertToDateTimeInformationResponse>
                        newHandler, int contextKey)
                {
                    var routingKey = new RoutingKey(2, (ushort)11,
                        contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                            if (func != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[routingKey] = delegate(IRequest request, RequestMetadata
                                requestMetadata)
                            {
                                // The cast targets ConvertToDateTimeInformationRequest; the
                                // handler is looked up through the captured newHandler at each
                                // call.
                                return newHandler((ConvertToDateTimeInformationRequest) request, requestMetadata);
                            };
                        }
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[routingKey] = func;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for key (2, 12, contextKey).
                /// </summary>
                public void ServerSetTimeZone(
                    Func<SetTimeZoneRequest, RequestMetadata, SetTimeZoneResponse> newHandler, int contextKey)
                {
                    // The hex literal 0xc equals 12, continuing the subcode sequence after 11 in
                    // the method above.
                    var routingKey = new RoutingKey(2, 0xc,
                        contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                            if (func != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[routingKey] = delegate(IRequest request, RequestMetadata
                                requestMetadata)
                            {
                                return newHandler((SetTimeZoneRequest) request, requestMetadata);
                            };
                        }
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[routingKey] = func;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for key (2, 13, contextKey). Subcodes 1 through 13 are
                /// each used once by the Server methods here, so none of them collide under the
                /// same contextKey.
                /// </summary>
                public void ServerLogCommunicationClear(
                    Func<LogCommunicationClearRequest, RequestMetadata, LogCommunicationClearResponse> newHandler,
                    int contextKey)
                {
                    var routingKey = new RoutingKey(2, (ushort)13,
                        contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                            if (func != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[routingKey] = delegate(IRequest request, RequestMetadata
                                requestMetadata)
                            {
                                return newHandler((LogCommunicationClearRequest) request, requestMetadata);
                            };
                        }
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // Last Server rollback: as in the others, it writes back under the
                            // lock whatever TryGetValue returned before the insert.
                            registrationList.requestRegistrations[routingKey] = func;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for key (3, 1, contextKey). Unlike the Server methods, it
                /// then sends a RegisterRequest; if that send throws, the catch undoes the local
                /// insert by writing back the value read earlier.
                /// </summary>
                public void SmcStop(Func<StopRequest, RequestMetadata, StopResponse> newHandler, int contextKey)
                {
                    // Opcode 3 with subcode 1 does not collide with ServerRegister's key (2, 1,
                    // contextKey), because the opcodes differ.
                    var routingKey = new RoutingKey(3, (ushort)1, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                            if (func != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[routingKey] = delegate(IRequest request, RequestMetadata
                                requestMetadata)
                            {
                                return newHandler((StopRequest) request, requestMetadata);
                            };
                        }

                        // Runs after the lock is released, so other threads can already see the
                        // local wrapper before this send completes. The opcode, subcode and
                        // context key are read back from routingKey, so the remote request matches
                        // the local key; the fourth argument is a fixed integer constant specific
                        // to this method.
                        sendHelper.ServerRegister(new RegisterRequest(routingKey.Opcode, routingKey.Subcode,
                            routingKey.ContextKey, -372864281));
                    }
                    catch
                    {
                        // Reached when ServerRegister throws. The duplicate check passed, so func
                        // is null here, and the key ends up mapped to null; a retry with the same
                        // contextKey is then accepted.
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[routingKey] = func;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for key (3, 5, contextKey), then sends the matching
                /// RegisterRequest.
                /// </summary>
                public void SmcStatusGetItems(
                    Func<StatusGetItemsRequest, RequestMetadata, StatusGetItemsResponse> newHandler, int contextKey)
                {
                    var routingKey = new RoutingKey(3, (ushort)5,
                        contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                            if (func != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[routingKey] = delegate(IRequest request, RequestMetadata
                                requestMetadata)
                            {
                                // The request is cast to StatusGetItemsRequest at dispatch time.
                                return newHandler((StatusGetItemsRequest) request, requestMetadata);
                            };
                        }

                        // Same remote step as SmcStop with a different constant. An exception from
                        // this call skips the rest of the try block and reaches the catch below.
                        sendHelper.ServerRegister(new RegisterRequest(routingKey.Opcode, routingKey.Subcode,
                            routingKey.ContextKey, -331316463));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[routingKey] = func;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for key (3, 6, contextKey), then sends the matching
                /// RegisterRequest.
                /// </summary>
                public void SmcStatusGetDriveInfoItems(
                    Func<StatusGetDriveInfoItemsRequest, RequestMetadata, StatusGetDriveInfoItemsResponse>
                        newHandler, int contextKey)
                {
                    var routingKey = new RoutingKey(3, (ushort)6,
                        contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                            if (func != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[routingKey] = delegate(IRequest request, RequestMetadata
                                requestMetadata)
                            {
                                return newHandler((StatusGetDriveInfoItemsRequest) request, requestMetadata);
                            };
                        }

                        // The sent request mirrors routingKey, so the remote side is told about
                        // exactly the key stored locally, with this method's own constant as the
                        // last argument.
                        sendHelper.ServerRegister(new RegisterRequest(routingKey.Opcode, routingKey.Subcode,
                            routingKey.ContextKey, 266208781));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // Rolls back after a failed send by storing the earlier value, null
                            // for a new key, rather than removing the entry.
                            registrationList.requestRegistrations[routingKey] = func;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for key (3, 7, contextKey), then sends the matching
                /// RegisterRequest.
                /// </summary>
                public void SmcVariableGetGlobalReals(
                    Func<VariableGetGlobalRealsRequest, RequestMetadata, VariableGetGlobalRealsResponse>
                        newHandler, int contextKey)
                {
                    // The literal 7 is written without the (ushort) cast the sibling methods use;
                    // it still passes subcode 7.
                    var routingKey = new RoutingKey(3, 7,
                        contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                            if (func != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[routingKey] = delegate(IRequest request, RequestMetadata
                                requestMetadata)
                            {
                                return newHandler((VariableGetGlobalRealsRequest) request, requestMetadata);
                            };
                        }

                        // The local entry is already in place when this call runs; if it throws,
                        // the catch writes null back for this key.
                        sendHelper.ServerRegister(new RegisterRequest(routingKey.Opcode, routingKey.Subcode,
                            routingKey.ContextKey, 492115099));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[routingKey] = func;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers the handler for key (3, 8, contextKey), then sends the matching
                /// RegisterRequest. Its subcode differs from the getter's 7 by one, so both can
                /// share a contextKey.
                /// </summary>
                public void SmcVariableSetGlobalReals(
                    Func<VariableSetGlobalRealsRequest, RequestMetadata, VariableSetGlobalRealsResponse>
                        newHandler, int contextKey)
                {
                    var routingKey = new RoutingKey(3, (ushort)8,
                        contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                            if (func != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[routingKey] = delegate(IRequest request, RequestMetadata
                                requestMetadata)
                            {
                                // The cast targets VariableSetGlobalRealsRequest before the typed
                                // handler runs.
                                return newHandler((VariableSetGlobalRealsRequest) request, requestMetadata);
                            };
                        }

                        // The last remote registration here follows the same order as the others:
                        // local insert under the lock, then this send outside it.
                        sendHelper.ServerRegister(new RegisterRequest(routingKey.Opcode, routingKey.Subcode,
                            routingKey.ContextKey, -164737011));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // As in every method here, the rollback runs under registrationLock
                            // and is followed by a bare rethrow, so the caller sees the original
                            // failure.
                            registrationList.requestRegistrations[routingKey] = func;
                        }

                        throw;
                    }
                }
            }
        }
    }
}
