/*
 * Registers typed request handlers for a group of SMC and file operations, one public method per
 * operation, all following the same steps. Each method builds a routing key from a fixed opcode
 * and subcode plus the caller's context key. Under the registration list's lock, it refuses the
 * key if a non-null handler is already stored there. Otherwise it stores a wrapper that casts the
 * incoming IRequest to the operation's request type and calls the caller's typed handler. After
 * the lock is released, it announces the key to the server through the send helper. If either
 * stage throws, the handler value read for the key is put back and the exception is rethrown, so a
 * failed server registration leaves no new local handler behind.
 */
using System;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Requests.Smc;
using Garvaren.Automation1.Communication.Requests.File;


namespace Garvaren.Automation1.Communication
{
    public sealed partial class Requester
    {
        public sealed partial class RegistrationList
        {
            ///<summary>Helper methods for registering the API calls</summary>
            public sealed partial class RegisterHelper
            {
                /// <summary>
                /// Registers the handler for SMC log clear requests under opcode 3, subcode 143 and
                /// the given context key. Throws the duplicate-registration error when a non-null
                /// handler is already stored under that key. If the server registration fails,
                /// restores the previous entry and rethrows.
                /// </summary>
                public void SmcLogClear(Func<Communication.Requests.Smc.LogClearRequest, RequestMetadata, Communication.Requests.Smc.LogClearResponse> newHandler, int contextKey)
                {
                    // Opcode and subcode are fixed for each method and only contextKey comes from
                    // the caller, so the same operation can be registered once for each context
                    // key.
                    RoutingKey key = new RoutingKey(3, 143, contextKey);
                    // Starts as null so the catch block has a defined value to restore even if the
                    // failure happens before TryGetValue runs. When the key has no entry,
                    // TryGetValue also leaves it null.
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        // The lookup and the store happen under one lock, so two threads
                        // registering through this lock cannot both pass the duplicate check for
                        // the same key and both store a handler.
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            // Only a non-null stored handler counts as taken. A key whose entry
                            // was set back to null by an earlier rollback is treated as free and
                            // can be registered again.
                            if (oldHandler != null)
                            {
                                // The exception is thrown inside the try, so it passes through the
                                // catch below. The catch writes the existing handler back
                                // unchanged and rethrows, so the earlier registration survives a
                                // duplicate attempt.
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The dictionary holds untyped handlers, so the wrapper downcasts the
                            // request. A request of any other type routed to this key fails at the
                            // cast with InvalidCastException. The typed response is returned as
                            // IResponse. newHandler is captured as given and is not checked here,
                            // so a null handler fails only when the wrapper is invoked.
                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Garvaren.Automation1.Communication.Requests.Smc.LogClearRequest)request, requestMetadata);
                        }

                        // Runs outside the lock, so the server call does not hold up other
                        // registrations, but the local wrapper is already visible to lookups while
                        // the call is in progress. Opcode and subcode are narrowed to ushort; 3
                        // and 143 fit unchanged. The last argument is a constant fixed for this
                        // method and is passed as is.
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest((ushort)key.Opcode, (ushort)key.Subcode, key.ContextKey, 1832669044));
                    }
                    catch
                    {
                        // Rolls back under the same lock. On a first-time registration oldHandler
                        // is null, so the key is left mapped to null rather than removed, and the
                        // check above treats that as unregistered.
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }
                        // A bare throw keeps the original exception and its stack trace, whether
                        // it came from the duplicate check or from the server registration.
                        throw;
                    }
                }
                /// <summary>
                /// Registers the handler for EtherCAT initialize requests, keyed by opcode 3,
                /// subcode 144 and contextKey. Uses the same lookup, wrapping, server registration
                /// and rollback steps as SmcLogClear.
                /// </summary>
                public void SmcEthercatInitialize(Func<Communication.Requests.Smc.EthercatInitializeRequest, RequestMetadata, Communication.Requests.Smc.EthercatInitializeResponse> newHandler, int contextKey)
                {
                    // The Opcode, Subcode and ContextKey stored in this key are the values later
                    // sent to the server. The local entry and the server registration therefore
                    // always describe the same route.
                    RoutingKey key = new RoutingKey(3, 144, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The cast target must match the request type that arrives on this
                            // route. The wrapper is the only place where the untyped request is
                            // narrowed for this operation.
                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Garvaren.Automation1.Communication.Requests.Smc.EthercatInitializeRequest)request, requestMetadata);
                        }

                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest((ushort)key.Opcode, (ushort)key.Subcode, key.ContextKey, 41673720));
                    }
                    catch
                    {
                        // Restores the value read under the lock: the existing handler after a
                        // duplicate attempt, or null when nothing was registered before.
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Registers the handler for EtherCAT cleanup requests under opcode 3, subcode 145
                /// and contextKey.
                /// </summary>
                public void SmcEthercatCleanup(Func<Communication.Requests.Smc.EthercatCleanupRequest, RequestMetadata, Communication.Requests.Smc.EthercatCleanupResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(3, 145, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Garvaren.Automation1.Communication.Requests.Smc.EthercatCleanupRequest)request, requestMetadata);
                        }

                        // If this call throws, the catch below undoes the local store. A caller
                        // that catches the exception can therefore call this method again with the
                        // same contextKey without hitting the duplicate check.
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest((ushort)key.Opcode, (ushort)key.Subcode, key.ContextKey, -1398725347));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Registers the handler for file system backup requests. The file operations use
                /// opcode 4, with subcodes 1 to 14 assigned in the order of the methods below,
                /// starting with 1 here.
                /// </summary>
                public void FileBackupFileSystem(Func<Communication.Requests.File.BackupFileSystemRequest, RequestMetadata, Communication.Requests.File.BackupFileSystemResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(4, 1, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // Converts the untyped request to BackupFileSystemRequest before
                            // calling the typed handler. The handler's BackupFileSystemResponse is
                            // returned through the dictionary's IResponse-typed signature.
                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Garvaren.Automation1.Communication.Requests.File.BackupFileSystemRequest)request, requestMetadata);
                        }

                        // Sends opcode 4 and subcode 1 as ushort values; the context key goes
                        // through as the int the key was built from.
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest((ushort)key.Opcode, (ushort)key.Subcode, key.ContextKey, 698509424));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Registers the handler for file system restore requests under opcode 4, subcode 2
                /// and contextKey.
                /// </summary>
                public void FileRestoreFileSystem(Func<Communication.Requests.File.RestoreFileSystemRequest, RequestMetadata, Communication.Requests.File.RestoreFileSystemResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(4, 2, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock(registrationList.registrationLock)
                        {
                            // Reads the current entry under the lock and keeps it in oldHandler,
                            // so the catch can put back exactly this value.
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Garvaren.Automation1.Communication.Requests.File.RestoreFileSystemRequest)request, requestMetadata);
                        }

                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest((ushort)key.Opcode, (ushort)key.Subcode, key.ContextKey, -1657275739));
                    }
                    catch
                    {
                        // Takes the lock again because the earlier lock was released before the
                        // server call. Another registration may have touched the list in between.
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Registers the handler for file listing requests under opcode 4, subcode 3 and
                /// contextKey.
                /// </summary>
                public void FileListFiles(Func<Communication.Requests.File.ListFilesRequest, RequestMetadata, Communication.Requests.File.ListFilesResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(4, 3, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Garvaren.Automation1.Communication.Requests.File.ListFilesRequest)request, requestMetadata);
                        }

                        // Worked case: a first call with contextKey 0 stores the wrapper, then
                        // this call throws. The catch writes null back under opcode 4, subcode 3,
                        // context 0 and rethrows. A retry with contextKey 0 then passes the null
                        // check and registers normally.
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest((ushort)key.Opcode, (ushort)key.Subcode, key.ContextKey, -737560937));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Registers the handler for directory listing requests under opcode 4, subcode 4
                /// and contextKey.
                /// </summary>
                public void FileListDirectories(Func<Communication.Requests.File.ListDirectoriesRequest, RequestMetadata, Communication.Requests.File.ListDirectoriesResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(4, 4, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            // A second call for the same key while the first handler is still
                            // stored ends here. No wrapper is stored and no server registration is
                            // sent for the second call.
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Garvaren.Automation1.Communication.Requests.File.ListDirectoriesRequest)request, requestMetadata);
                        }

                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest((ushort)key.Opcode, (ushort)key.Subcode, key.ContextKey, 477008244));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Registers the handler for file retrieval requests under opcode 4, subcode 5 and
                /// contextKey.
                /// </summary>
                public void FileGetFiles(Func<Communication.Requests.File.GetFilesRequest, RequestMetadata, Communication.Requests.File.GetFilesResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(4, 5, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The lambda closes over newHandler, so each registration keeps its
                            // own typed handler even though every method stores the same untyped
                            // delegate shape.
                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Garvaren.Automation1.Communication.Requests.File.GetFilesRequest)request, requestMetadata);
                        }

                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest((ushort)key.Opcode, (ushort)key.Subcode, key.ContextKey, -1454369005));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Registers the handler for file storing requests under opcode 4, subcode 6 and
                /// contextKey.
                /// </summary>
                public void FileSetFiles(Func<Communication.Requests.File.SetFilesRequest, RequestMetadata, Communication.Requests.File.SetFilesResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(4, 6, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Garvaren.Automation1.Communication.Requests.File.SetFilesRequest)request, requestMetadata);
                        }

                        // Any exception here, including one raised while the request object is
                        // being built, is handled by the catch that follows.
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest((ushort)key.Opcode, (ushort)key.Subcode, key.ContextKey, -475397441));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Registers the handler for opening user file streams under opcode 4, subcode 7
                /// and contextKey.
                /// </summary>
                public void FileUserFileStreamOpen(Func<Communication.Requests.File.UserFileStreamOpenRequest, RequestMetadata, Communication.Requests.File.UserFileStreamOpenResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(4, 7, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // When the wrapper is invoked, the handler's
                            // UserFileStreamOpenResponse becomes the IResponse result of the
                            // dispatch.
                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Garvaren.Automation1.Communication.Requests.File.UserFileStreamOpenRequest)request, requestMetadata);
                        }

                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest((ushort)key.Opcode, (ushort)key.Subcode, key.ContextKey, 622108442));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Registers the handler for closing user file streams under opcode 4, subcode 8
                /// and contextKey.
                /// </summary>
                public void FileUserFileStreamClose(Func<Communication.Requests.File.UserFileStreamCloseRequest, RequestMetadata, Communication.Requests.File.UserFileStreamCloseResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(4, 8, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Garvaren.Automation1.Communication.Requests.File.UserFileStreamCloseRequest)request, requestMetadata);
                        }

                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest((ushort)key.Opcode, (ushort)key.Subcode, key.ContextKey, -1127428273));
                    }
                    catch
                    {
                        // Runs for failures from both the locked section and the server call, so a
                        // partly completed registration never leaves this method without a
                        // rollback.
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Registers the handler for setting a user file stream position under opcode 4,
                /// subcode 9 and contextKey.
                /// </summary>
                public void FileUserFileStreamSetPosition(Func<Communication.Requests.File.UserFileStreamSetPositionRequest, RequestMetadata, Communication.Requests.File.UserFileStreamSetPositionResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(4, 9, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Garvaren.Automation1.Communication.Requests.File.UserFileStreamSetPositionRequest)request, requestMetadata);
                        }

                        // Subcode 9 and opcode 4 both fit in ushort, so the narrowing casts do not
                        // change the values sent.
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest((ushort)key.Opcode, (ushort)key.Subcode, key.ContextKey, -1573728936));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Registers the handler for reading a user file stream position under opcode 4,
                /// subcode 10 and contextKey.
                /// </summary>
                public void FileUserFileStreamGetPosition(Func<Communication.Requests.File.UserFileStreamGetPositionRequest, RequestMetadata, Communication.Requests.File.UserFileStreamGetPositionResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(4, 10, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // Stores the wrapper only after the duplicate check has passed within
                            // the same lock, so no other registration taking this lock can slip in
                            // between the check and the store.
                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Garvaren.Automation1.Communication.Requests.File.UserFileStreamGetPositionRequest)request, requestMetadata);
                        }

                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest((ushort)key.Opcode, (ushort)key.Subcode, key.ContextKey, -535533944));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Registers the handler for reading bytes from a user file stream under opcode 4,
                /// subcode 11 and contextKey.
                /// </summary>
                public void FileUserFileStreamReadBytes(Func<Communication.Requests.File.UserFileStreamReadBytesRequest, RequestMetadata, Communication.Requests.File.UserFileStreamReadBytesResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(4, 11, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Garvaren.Automation1.Communication.Requests.File.UserFileStreamReadBytesRequest)request, requestMetadata);
                        }

                        // The local entry already exists when this runs. A request routed to this
                        // key in the meantime can reach the new handler before the server has
                        // accepted the registration.
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest((ushort)key.Opcode, (ushort)key.Subcode, key.ContextKey, 1737656869));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Registers the handler for writing bytes to a user file stream under opcode 4,
                /// subcode 12 and contextKey.
                /// </summary>
                public void FileUserFileStreamWriteBytes(Func<Communication.Requests.File.UserFileStreamWriteBytesRequest, RequestMetadata, Communication.Requests.File.UserFileStreamWriteBytesResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(4, 12, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Garvaren.Automation1.Communication.Requests.File.UserFileStreamWriteBytesRequest)request, requestMetadata);
                        }

                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest((ushort)key.Opcode, (ushort)key.Subcode, key.ContextKey, 725645447));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            // Writes the saved value back instead of removing the key, so an
                            // existing handler from before a duplicate attempt is kept intact.
                            registrationList.requestRegistrations[key] = oldHandler;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Registers the handler for user file delete requests under opcode 4, subcode 13
                /// and contextKey.
                /// </summary>
                public void FileUserFileDelete(Func<Communication.Requests.File.UserFileDeleteRequest, RequestMetadata, Communication.Requests.File.UserFileDeleteResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(4, 13, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // A request reaching this key that is not a UserFileDeleteRequest
                            // raises InvalidCastException inside the wrapper, before the typed
                            // handler runs.
                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Garvaren.Automation1.Communication.Requests.File.UserFileDeleteRequest)request, requestMetadata);
                        }

                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest((ushort)key.Opcode, (ushort)key.Subcode, key.ContextKey, 1858315061));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }
                        throw;
                    }
                }
                /// <summary>
                /// Registers the handler for user file move requests under opcode 4, subcode 14 and
                /// contextKey, the highest file subcode in this group.
                /// </summary>
                public void FileUserFileMove(Func<Communication.Requests.File.UserFileMoveRequest, RequestMetadata, Communication.Requests.File.UserFileMoveResponse> newHandler, int contextKey)
                {
                    RoutingKey key = new RoutingKey(4, 14, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            registrationList.requestRegistrations[key] = (request, requestMetadata) => newHandler((Garvaren.Automation1.Communication.Requests.File.UserFileMoveRequest)request, requestMetadata);
                        }

                        // This is the final step of the registration. When it returns normally,
                        // the local wrapper stays in place and the method completes without any
                        // further state change.
                        sendHelper.ServerRegister(new Garvaren.Automation1.Communication.Requests.Server.RegisterRequest((ushort)key.Opcode, (ushort)key.Subcode, key.ContextKey, 1382748422));
                    }
                    catch
                    {
                        lock(registrationList.registrationLock)
                        {
                            registrationList.requestRegistrations[key] = oldHandler;
                        }
                        // Rethrows after the rollback, so callers see the same exception the
                        // duplicate check or the server registration raised.
                        throw;
                    }
                }
            }
        }
    }
}
