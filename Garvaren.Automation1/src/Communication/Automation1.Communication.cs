/*
 * Stores typed handlers in a shared registration list and then announces each one to the server,
 * one method per routing key. Each method builds a RoutingKey from a fixed opcode and subcode plus
 * the caller's contextKey. While holding the registration lock, it refuses a key that already
 * holds a non-null handler; otherwise it stores a wrapper that casts the generic request or event
 * to the handler's own type. The server call comes only after the lock is released. If that call
 * throws, the stored entry is set back to the value read earlier and the exception is rethrown.
 * Sixteen methods fill requestRegistrations with Func wrappers, and one fills eventRegistrations
 * with an Action wrapper.
 */
using System;

namespace Garvaren.Automation1.Communication
{
    public sealed partial class Requester {
        public sealed partial class RegistrationList {
            public sealed partial class RegisterHelper {
                /// <summary>
                /// The order is fixed: local check, local write, then server call. The handler is
                /// already in the list when ServerRegister runs. A duplicate is refused before the
                /// server is contacted, so a refused call sends nothing. If the server call throws,
                /// the local entry is undone before the exception reaches the caller.
                /// </summary>
                public void FileUserFileCopy(Func<Garvaren.Automation1.Communication.Requests.File.UserFileCopyRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.File.UserFileCopyResponse> newHandler, int contextKey) {
                    // Only contextKey varies per call. For example, contextKey 3 gives
                    // RoutingKey(4, 15, 3), and a second registration with contextKey 3 then looks
                    // up a key that already holds this method's wrapper.
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(4, 15, contextKey);
                    // Stays null when nothing is stored for the key. It is also the value written
                    // back if the server call fails.
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    lock (this.registrationList.registrationLock) {
                        // The bool result of TryGetValue is ignored. A missing key and a key whose
                        // stored value is null both leave func null, and both are treated as free.
                        this.registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                        if (func != null) {
                            // Thrown while the lock is held. The lock statement releases the
                            // monitor as the exception leaves the block. Nothing has been written
                            // or sent at this point.
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The wrapper captures newHandler and casts the incoming IRequest to
                        // UserFileCopyRequest. A request of any other type raises
                        // InvalidCastException when the wrapper is invoked, not during
                        // registration.
                        this.registrationList.requestRegistrations[routingKey] = (IRequest request, RequestMetadata requestMetadata) => {
                            return newHandler((Garvaren.Automation1.Communication.Requests.File.UserFileCopyRequest)request, requestMetadata);
                        };
                    }
                    // ServerRegister runs outside the lock, so other registrations are not blocked
                    // while it is in progress. During that window, a concurrent call with a
                    // matching key finds this wrapper and is refused as a duplicate.
                    try {
                        // The fourth RegisterRequest argument is a fixed integer written into this
                        // method. Each method in this class passes a different one, so copying a
                        // method means changing that value as well as the subcode.
                        this.sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -1875069479));
                    } catch {
                        lock (this.registrationList.registrationLock) {
                            // Writes back func, which is null on this path because a non-null
                            // value would have thrown earlier. The key stays in the dictionary
                            // with a null value, and the check above treats that as free, so a
                            // retry with the same contextKey can succeed.
                            this.registrationList.requestRegistrations[routingKey] = func;
                        }
                        // A bare throw rethrows the original exception with its stack trace, so
                        // the caller sees the send helper's failure rather than a wrapped one.
                        throw;
                    }
                }
                /// <summary>
                /// Same check, write, announce and rollback sequence, here with opcode 4 and
                /// subcode 16. With contextKey 3 the key is RoutingKey(4, 16, 3), which differs
                /// from the copy registration's (4, 15, 3) in the subcode.
                /// </summary>
                public void FileUserFileExists(Func<Garvaren.Automation1.Communication.Requests.File.UserFileExistsRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.File.UserFileExistsResponse> newHandler, int contextKey) {
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(4, 16, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    lock (this.registrationList.registrationLock) {
                        // The lookup and the write below happen under one lock, so two threads
                        // registering a matching key cannot both see it as free.
                        this.registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                        if (func != null) {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        this.registrationList.requestRegistrations[routingKey] = (IRequest request, RequestMetadata requestMetadata) => {
                            return newHandler((Garvaren.Automation1.Communication.Requests.File.UserFileExistsRequest)request, requestMetadata);
                        };
                    }
                    try {
                        // Apart from the key fields read back from routingKey, only the fixed
                        // fourth value separates this RegisterRequest from the one sent by the
                        // copy registration.
                        this.sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 865766951));
                    } catch {
                        lock (this.registrationList.registrationLock) {
                            // Restores null, so this failed registration does not block a later
                            // one for the same key.
                            this.registrationList.requestRegistrations[routingKey] = func;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// The only event registration in this class. It checks and writes
                /// eventRegistrations instead of requestRegistrations and stores an Action, so it
                /// is compared only with other event handlers. A request handler stored under the
                /// same opcode, subcode and contextKey lives in the other dictionary and does not
                /// trigger the duplicate error.
                /// </summary>
                public void FileOnFileSystemChanged(Action<Garvaren.Automation1.Communication.Requests.File.OnFileSystemChangedEvent, RequestMetadata> newHandler, int contextKey) {
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(4, 17, contextKey);
                    // Holds any event handler already stored for the key. It must be null for
                    // registration to go on.
                    Action<IEvent, RequestMetadata> action = null;
                    lock (this.registrationList.registrationLock) {
                        // Both dictionaries are guarded by the same registrationLock, so event and
                        // request registrations serialize against each other.
                        this.registrationList.eventRegistrations.TryGetValue(routingKey, out action);
                        if (action != null) {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // Casts IEvent to OnFileSystemChangedEvent and calls newHandler. Unlike
                        // the request wrappers it returns nothing, because this dictionary holds
                        // Action delegates.
                        this.registrationList.eventRegistrations[routingKey] = (IEvent eventToHandle, RequestMetadata requestMetadata) => {
                            newHandler((Garvaren.Automation1.Communication.Requests.File.OnFileSystemChangedEvent)eventToHandle, requestMetadata);
                        };
                    }
                    try {
                        // Events are announced with the same RegisterRequest type as request
                        // handlers. The key fields from routingKey and the fixed fourth value are
                        // what differ.
                        this.sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 1529662924));
                    } catch {
                        lock (this.registrationList.registrationLock) {
                            // The rollback must target eventRegistrations, where the entry was
                            // written. Writing to requestRegistrations here would leave the event
                            // wrapper in place after a failed announcement.
                            this.registrationList.eventRegistrations[routingKey] = action;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Opcode 4, subcode 18. With contextKey 0 the key is RoutingKey(4, 18, 0), while
                /// the user-file-exists handler with the same contextKey sits under (4, 16, 0).
                /// </summary>
                public void FileConfigFileExists(Func<Garvaren.Automation1.Communication.Requests.File.ConfigFileExistsRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.File.ConfigFileExistsResponse> newHandler, int contextKey) {
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(4, 18, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    lock (this.registrationList.registrationLock) {
                        // Another thread may have registered this key since the caller last
                        // checked. The lookup under the lock is what catches that case.
                        this.registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                        if (func != null) {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        this.registrationList.requestRegistrations[routingKey] = (IRequest request, RequestMetadata requestMetadata) => {
                            return newHandler((Garvaren.Automation1.Communication.Requests.File.ConfigFileExistsRequest)request, requestMetadata);
                        };
                    }
                    try {
                        // Each announcement carries its own fixed fourth value. Keep it paired
                        // with this subcode if the method is moved or duplicated.
                        this.sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -124366297));
                    } catch {
                        lock (this.registrationList.registrationLock) {
                            // No other registration for this key can have succeeded since the
                            // write above, because any matching attempt saw the wrapper and was
                            // refused. Writing null back therefore leaves the key free.
                            this.registrationList.requestRegistrations[routingKey] = func;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Subcode 19. The wrapper passes the RequestMetadata it receives straight through
                /// to newHandler, next to the cast request.
                /// </summary>
                public void FileUserFileStreamSize(Func<Garvaren.Automation1.Communication.Requests.File.UserFileStreamSizeRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.File.UserFileStreamSizeResponse> newHandler, int contextKey) {
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(4, 19, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    lock (this.registrationList.registrationLock) {
                        this.registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                        if (func != null) {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        this.registrationList.requestRegistrations[routingKey] = (IRequest request, RequestMetadata requestMetadata) => {
                            // An IRequest of another type arriving under this key makes the cast
                            // throw InvalidCastException inside the wrapper, where this method
                            // cannot catch it.
                            return newHandler((Garvaren.Automation1.Communication.Requests.File.UserFileStreamSizeRequest)request, requestMetadata);
                        };
                    }
                    try {
                        // A failure here is the only path that removes the local handler. Once
                        // this call returns normally, the handler stays registered.
                        this.sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -1721666899));
                    } catch {
                        lock (this.registrationList.registrationLock) {
                            this.registrationList.requestRegistrations[routingKey] = func;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Subcode 20. The handler's UserFileStreamsCloseAllResponse is returned through
                /// the wrapper as IResponse.
                /// </summary>
                public void FileUserFileStreamsCloseAll(Func<Garvaren.Automation1.Communication.Requests.File.UserFileStreamsCloseAllRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.File.UserFileStreamsCloseAllResponse> newHandler, int contextKey) {
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(4, 20, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    lock (this.registrationList.registrationLock) {
                        this.registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                        if (func != null) {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        this.registrationList.requestRegistrations[routingKey] = (IRequest request, RequestMetadata requestMetadata) => {
                            // The handler's result is returned as it is, including null, with no
                            // check in the wrapper.
                            return newHandler((Garvaren.Automation1.Communication.Requests.File.UserFileStreamsCloseAllRequest)request, requestMetadata);
                        };
                    }
                    try {
                        // The catch below handles any exception type, so the rollback runs on
                        // every failure of this call.
                        this.sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 1326734431));
                    } catch {
                        lock (this.registrationList.registrationLock) {
                            this.registrationList.requestRegistrations[routingKey] = func;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Subcode 21. As in every method here, the duplicate check runs before any server
                /// call, so a refused duplicate leaves both the list and the server untouched.
                /// </summary>
                public void FileGetUserFile(Func<Garvaren.Automation1.Communication.Requests.File.GetUserFileRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.File.GetUserFileResponse> newHandler, int contextKey) {
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(4, 21, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    lock (this.registrationList.registrationLock) {
                        this.registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                        // A non-null func means a wrapper is already stored for this key.
                        if (func != null) {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        this.registrationList.requestRegistrations[routingKey] = (IRequest request, RequestMetadata requestMetadata) => {
                            return newHandler((Garvaren.Automation1.Communication.Requests.File.GetUserFileRequest)request, requestMetadata);
                        };
                    }
                    try {
                        // The call is synchronous. This method returns only after ServerRegister
                        // has returned or thrown.
                        this.sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 179417907));
                    } catch {
                        lock (this.registrationList.registrationLock) {
                            this.registrationList.requestRegistrations[routingKey] = func;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Subcode 22. This is the first of five registrations using consecutive subcodes
                /// 22 through 26 under opcode 4.
                /// </summary>
                public void FileUserDirectoryCreate(Func<Garvaren.Automation1.Communication.Requests.File.UserDirectoryCreateRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.File.UserDirectoryCreateResponse> newHandler, int contextKey) {
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(4, 22, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    lock (this.registrationList.registrationLock) {
                        // Without this check, the indexer assignment below would silently replace
                        // an existing handler, because a dictionary indexer overwrites rather than
                        // throws.
                        this.registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                        if (func != null) {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        this.registrationList.requestRegistrations[routingKey] = (IRequest request, RequestMetadata requestMetadata) => {
                            return newHandler((Garvaren.Automation1.Communication.Requests.File.UserDirectoryCreateRequest)request, requestMetadata);
                        };
                    }
                    try {
                        // If this throws, the directory-create handler is removed locally before
                        // the caller sees the exception.
                        this.sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -1906722854));
                    } catch {
                        lock (this.registrationList.registrationLock) {
                            this.registrationList.requestRegistrations[routingKey] = func;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Subcode 23. Each method repeats the locking and rollback pattern inline, so a
                /// change to that pattern must be made in every method here.
                /// </summary>
                public void FileUserDirectoryDelete(Func<Garvaren.Automation1.Communication.Requests.File.UserDirectoryDeleteRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.File.UserDirectoryDeleteResponse> newHandler, int contextKey) {
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(4, 23, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    lock (this.registrationList.registrationLock) {
                        this.registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                        if (func != null) {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        this.registrationList.requestRegistrations[routingKey] = (IRequest request, RequestMetadata requestMetadata) => {
                            // The cast targets UserDirectoryDeleteRequest. Matching the generic
                            // parameter of newHandler is what lets the wrapper be stored under the
                            // untyped Func signature.
                            return newHandler((Garvaren.Automation1.Communication.Requests.File.UserDirectoryDeleteRequest)request, requestMetadata);
                        };
                    }
                    try {
                        this.sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -1708461080));
                    } catch {
                        lock (this.registrationList.registrationLock) {
                            // Reverts to null under the lock, the same state the key was in before
                            // this call.
                            this.registrationList.requestRegistrations[routingKey] = func;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Subcode 24. Several move handlers can coexist only with different contextKey
                /// values, for example RoutingKey(4, 24, 1) and RoutingKey(4, 24, 2).
                /// </summary>
                public void FileUserDirectoryMove(Func<Garvaren.Automation1.Communication.Requests.File.UserDirectoryMoveRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.File.UserDirectoryMoveResponse> newHandler, int contextKey) {
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(4, 24, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    lock (this.registrationList.registrationLock) {
                        this.registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                        if (func != null) {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        this.registrationList.requestRegistrations[routingKey] = (IRequest request, RequestMetadata requestMetadata) => {
                            return newHandler((Garvaren.Automation1.Communication.Requests.File.UserDirectoryMoveRequest)request, requestMetadata);
                        };
                    }
                    try {
                        // The key fields are read back from routingKey rather than repeated as
                        // literals, so the subcode appears only once in the method.
                        this.sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 743448481));
                    } catch {
                        lock (this.registrationList.registrationLock) {
                            this.registrationList.requestRegistrations[routingKey] = func;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Subcode 25. The registration lock is held only for the lookup and the write,
                /// never across ServerRegister.
                /// </summary>
                public void FileUserDirectoryRename(Func<Garvaren.Automation1.Communication.Requests.File.UserDirectoryRenameRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.File.UserDirectoryRenameResponse> newHandler, int contextKey) {
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(4, 25, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    lock (this.registrationList.registrationLock) {
                        this.registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                        if (func != null) {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        this.registrationList.requestRegistrations[routingKey] = (IRequest request, RequestMetadata requestMetadata) => {
                            return newHandler((Garvaren.Automation1.Communication.Requests.File.UserDirectoryRenameRequest)request, requestMetadata);
                        };
                    }
                    try {
                        // Between the lock release and this call returning, the wrapper is visible
                        // to anything reading requestRegistrations.
                        this.sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 1265373883));
                    } catch {
                        lock (this.registrationList.registrationLock) {
                            this.registrationList.requestRegistrations[routingKey] = func;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Subcode 26, the last of the consecutive directory subcodes.
                /// </summary>
                public void FileUserDirectoryExists(Func<Garvaren.Automation1.Communication.Requests.File.UserDirectoryExistsRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.File.UserDirectoryExistsResponse> newHandler, int contextKey) {
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(4, 26, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    lock (this.registrationList.registrationLock) {
                        this.registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                        if (func != null) {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        this.registrationList.requestRegistrations[routingKey] = (IRequest request, RequestMetadata requestMetadata) => {
                            // The cast to UserDirectoryExistsRequest runs on every invocation of
                            // the wrapper, not once at registration.
                            return newHandler((Garvaren.Automation1.Communication.Requests.File.UserDirectoryExistsRequest)request, requestMetadata);
                        };
                    }
                    try {
                        this.sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -277993446));
                    } catch {
                        lock (this.registrationList.registrationLock) {
                            // After a failed announcement the key maps to null rather than being
                            // absent. Both states pass the duplicate check above.
                            this.registrationList.requestRegistrations[routingKey] = func;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Subcode 27. The next opcode 4 registrations jump to subcodes 50 and 51, so the
                /// subcodes used under opcode 4 here are not contiguous.
                /// </summary>
                public void FileListUserFileMetadata(Func<Garvaren.Automation1.Communication.Requests.File.ListUserFileMetadataRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.File.ListUserFileMetadataResponse> newHandler, int contextKey) {
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(4, 27, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    lock (this.registrationList.registrationLock) {
                        this.registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                        if (func != null) {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        this.registrationList.requestRegistrations[routingKey] = (IRequest request, RequestMetadata requestMetadata) => {
                            return newHandler((Garvaren.Automation1.Communication.Requests.File.ListUserFileMetadataRequest)request, requestMetadata);
                        };
                    }
                    try {
                        // On success nothing else is recorded locally. The dictionary entry
                        // written above is the only local trace of the registration.
                        this.sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 1549662818));
                    } catch {
                        lock (this.registrationList.registrationLock) {
                            this.registrationList.requestRegistrations[routingKey] = func;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Subcode 50. Same sequence: refuse a live duplicate, store the typed wrapper,
                /// announce, and undo on failure.
                /// </summary>
                public void FileGetServerLogs(Func<Garvaren.Automation1.Communication.Requests.File.GetServerLogsRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.File.GetServerLogsResponse> newHandler, int contextKey) {
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(4, 50, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    lock (this.registrationList.registrationLock) {
                        this.registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                        if (func != null) {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        this.registrationList.requestRegistrations[routingKey] = (IRequest request, RequestMetadata requestMetadata) => {
                            // The handler returns GetServerLogsResponse, which the wrapper hands
                            // back as IResponse.
                            return newHandler((Garvaren.Automation1.Communication.Requests.File.GetServerLogsRequest)request, requestMetadata);
                        };
                    }
                    try {
                        this.sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -1303229808));
                    } catch {
                        lock (this.registrationList.registrationLock) {
                            this.registrationList.requestRegistrations[routingKey] = func;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Subcode 51, the highest subcode registered under opcode 4 in this class.
                /// </summary>
                public void FileBenchmark(Func<Garvaren.Automation1.Communication.Requests.File.BenchmarkRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.File.BenchmarkResponse> newHandler, int contextKey) {
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(4, 51, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    lock (this.registrationList.registrationLock) {
                        this.registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                        if (func != null) {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        this.registrationList.requestRegistrations[routingKey] = (IRequest request, RequestMetadata requestMetadata) => {
                            return newHandler((Garvaren.Automation1.Communication.Requests.File.BenchmarkRequest)request, requestMetadata);
                        };
                    }
                    try {
                        this.sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 1569242426));
                    } catch {
                        lock (this.registrationList.registrationLock) {
                            // Restores null so a retry for RoutingKey(4, 51, contextKey) is not
                            // refused as a duplicate.
                            this.registrationList.requestRegistrations[routingKey] = func;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Switches to opcode 5 with subcode 1. The handler types come from the
                /// CTransformation request namespace, not the File one.
                /// </summary>
                public void CTransformationStartProcess(Func<Garvaren.Automation1.Communication.Requests.CTransformation.StartProcessRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.CTransformation.StartProcessResponse> newHandler, int contextKey) {
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(5, 1, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    lock (this.registrationList.registrationLock) {
                        this.registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                        if (func != null) {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        this.registrationList.requestRegistrations[routingKey] = (IRequest request, RequestMetadata requestMetadata) => {
                            // Casts to CTransformation.StartProcessRequest. A File request
                            // reaching this wrapper would fail the cast.
                            return newHandler((Garvaren.Automation1.Communication.Requests.CTransformation.StartProcessRequest)request, requestMetadata);
                        };
                    }
                    try {
                        // Announced exactly like the file registrations, with its own fixed fourth
                        // value.
                        this.sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -1981065682));
                    } catch {
                        lock (this.registrationList.registrationLock) {
                            this.registrationList.requestRegistrations[routingKey] = func;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Opcode 5, subcode 2, the last registration in this class.
                /// </summary>
                public void CTransformationStopProcess(Func<Garvaren.Automation1.Communication.Requests.CTransformation.StopProcessRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.CTransformation.StopProcessResponse> newHandler, int contextKey) {
                    ClientServer.RoutingKey routingKey = new ClientServer.RoutingKey(5, 2, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func = null;
                    lock (this.registrationList.registrationLock) {
                        this.registrationList.requestRegistrations.TryGetValue(routingKey, out func);
                        if (func != null) {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        this.registrationList.requestRegistrations[routingKey] = (IRequest request, RequestMetadata requestMetadata) => {
                            // The wrapper is the same shape as in every request method, differing
                            // only in the cast target type.
                            return newHandler((Garvaren.Automation1.Communication.Requests.CTransformation.StopProcessRequest)request, requestMetadata);
                        };
                    }
                    try {
                        this.sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -1721194143));
                    } catch {
                        lock (this.registrationList.registrationLock) {
                            // Undoes the stop-process registration if announcing it failed, before
                            // the exception is rethrown to the caller.
                            this.registrationList.requestRegistrations[routingKey] = func;
                        }
                        throw;
                    }
                }
            }
        }
    }
}
