/*
 * Registers typed callback handlers in a routing table shared with the enclosing RegistrationList,
 * then announces each registration to the server through sendHelper. Every public method builds a
 * RoutingKey from Opcode.Callback, its own CallbackSubcode and the caller's contextKey. It checks
 * under registrationList.registrationLock that no non-null handler already holds that key, stores
 * a lambda that casts the incoming IRequest to the method's request type, and only then calls
 * ServerRegister. If the duplicate check or the server call throws, the catch block writes the
 * earlier lookup result back under the same lock and rethrows, so the caller always sees the
 * exception. The methods differ only in their request and response types, their subcode and a
 * different integer literal passed as the last RegisterRequest argument.
 */
using System;
namespace Garvaren.Automation1.Communication
{
    using Garvaren.Automation1.Communication.ClientServer;
    using Garvaren.Automation1.Communication.Requests;
    using Garvaren.Automation1.Communication.Requests.Callback;
    using Garvaren.Automation1.Communication.Requests.Server;


    public sealed partial class Requester 
    {

        public sealed partial class RegistrationList 
        {

            public sealed partial class RegisterHelper 
            {
                /// <summary>
                /// Registers newHandler for Custom callbacks under contextKey and returns normally
                /// only after both the local table entry and the server registration succeed;
                /// otherwise it throws. newHandler itself is not checked for null here, so a null
                /// delegate is stored inside the wrapper and throws only when that wrapper is
                /// invoked.
                /// </summary>
                public void CallbackCustom(System.Func<CustomRequest, RequestMetadata, CustomResponse> newHandler, Int32 contextKey)
                {
                    // The key combines three integers, so one contextKey can serve several
                    // callback kinds. CallbackCustom(h, 5) and CallbackFileOpen(h, 5) produce keys
                    // that differ in the subcode, and both succeed, while a second
                    // CallbackCustom(h, 5) hits the duplicate check. The key is built outside the
                    // try, so nothing needs reverting if its construction throws.
                    RoutingKey routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.Custom, contextKey);
                    // Starts as null so the catch block always has a value to write back, even if
                    // the failure comes before the lookup; after the lookup it holds whatever was
                    // stored under routingKey.
                    System.Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
                    // The try spans both the local insert and the server call, so a failure in
                    // either step reaches the same revert logic.
                    try
                    {
                        // The lookup and the insert sit in one locked block, so two threads
                        // registering the same key cannot both see an empty slot and both store a
                        // handler.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out previousHandler);
                            // Only a non-null value blocks registration. A key that is present but
                            // mapped to null, as the catch block leaves it after a failed server
                            // call, counts as free and can be registered again.
                            if (previousHandler != null)
                            {
                                // Throwing inside the try sends control to the catch block, which
                                // writes the existing handler back unchanged. A rejected duplicate
                                // therefore leaves the earlier registration intact before the
                                // exception propagates.
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            // The table stores handlers with the generic IRequest and IResponse
                            // signature. The wrapper casts the request to CustomRequest and hands
                            // the CustomResponse back as IResponse, so a request of another type
                            // arriving under this key would raise InvalidCastException at the
                            // cast.
                            this.registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((CustomRequest)request, requestMetadata);
                        }
                        // Notify server only AFTER registering handler locally
                        this.sendHelper.ServerRegister(new RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 640368108));
                    }
                    catch
                    {
                        // The revert takes the lock again because the first locked block has
                        // already been released. After a failed ServerRegister, previousHandler is
                        // null, so the key ends up holding null rather than being removed; the
                        // null check at registration treats that as unregistered.
                        lock (this.registrationList.registrationLock)
                        {
                            // Revert changes
                            this.registrationList.requestRegistrations[routingKey] = previousHandler;
                        }

                        // Rethrow exception
                        throw;
                    }
                    

                }

                /// <summary>
                /// Registers a handler for FileOpen callbacks under contextKey, following the same
                /// check, insert, announce and revert sequence as CallbackCustom.
                /// </summary>
                public void CallbackFileOpen(System.Func<FileOpenRequest, RequestMetadata, FileOpenResponse> newHandler, Int32 contextKey)
                {
                    // The FileOpen subcode separates this key from the other file callbacks, so
                    // FileOpen and FileClose registrations for the same contextKey occupy two
                    // distinct entries.
                    RoutingKey routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.FileOpen, contextKey);
                    System.Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
                    try
                    {
                        // Every registration method shown here locks the same registrationLock
                        // object around the same shared table, so this block is also serialized
                        // against registrations of other callback kinds.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out previousHandler);
                            if (previousHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            // The wrapper captures newHandler, so the table keeps that delegate
                            // reachable for as long as this entry remains.
                            this.registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((FileOpenRequest)request, requestMetadata);
                        }
                        // Notify server only AFTER registering handler locally
                        this.sendHelper.ServerRegister(new RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -112822230));
                    }
                    catch
                    {
                        // When the duplicate check threw, previousHandler is the handler already
                        // registered, and this assignment rewrites the same value. When
                        // ServerRegister threw, it replaces the FileOpen wrapper just stored with
                        // null.
                        lock (this.registrationList.registrationLock)
                        {
                            // Revert changes
                            this.registrationList.requestRegistrations[routingKey] = previousHandler;
                        }

                        // Rethrow exception
                        throw;
                    }
                    

                }

                /// <summary>
                /// Registers a handler for FileClose callbacks under contextKey. A second call with
                /// the same contextKey throws the duplicate-registration exception unless the first
                /// one was reverted to null.
                /// </summary>
                public void CallbackFileClose(System.Func<FileCloseRequest, RequestMetadata, FileCloseResponse> newHandler, Int32 contextKey)
                {
                    // Uses the FileClose subcode, so this entry never collides with
                    // FileCloseTaskHandles for the same contextKey.
                    RoutingKey routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.FileClose, contextKey);
                    System.Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // When routingKey has no entry, previousHandler ends up null, just as
                            // it does for an entry holding null, so both cases proceed to the
                            // insert.
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out previousHandler);
                            if (previousHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            // Because this entry exists before ServerRegister is called, the
                            // FileClose handler is already in place by the time the server is told
                            // about the key.
                            this.registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((FileCloseRequest)request, requestMetadata);
                        }
                        // Notify server only AFTER registering handler locally
                        this.sendHelper.ServerRegister(new RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 1419679211));
                    }
                    catch
                    {
                        // The catch is untyped, so any exception raised inside the try triggers
                        // the revert. The bare throw afterwards rethrows it with its original
                        // stack trace.
                        lock (this.registrationList.registrationLock)
                        {
                            // Revert changes
                            this.registrationList.requestRegistrations[routingKey] = previousHandler;
                        }

                        // Rethrow exception
                        throw;
                    }
                    

                }

                /// <summary>
                /// Registers a handler for FileCloseTaskHandles callbacks. It is keyed separately
                /// from plain FileClose, so both can be registered for one contextKey.
                /// </summary>
                public void CallbackFileCloseTaskHandles(System.Func<FileCloseTaskHandlesRequest, RequestMetadata, FileCloseTaskHandlesResponse> newHandler, Int32 contextKey)
                {
                    // For example, CallbackFileClose(h1, 3) followed by
                    // CallbackFileCloseTaskHandles(h2, 3) yields two keys that share opcode and
                    // contextKey but differ in subcode, so neither call sees the other as a
                    // duplicate.
                    RoutingKey routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.FileCloseTaskHandles, contextKey);
                    System.Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out previousHandler);
                            if (previousHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            // Casts to FileCloseTaskHandlesRequest and returns the handler's
                            // FileCloseTaskHandlesResponse as IResponse, matching the table's
                            // generic signature.
                            this.registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((FileCloseTaskHandlesRequest)request, requestMetadata);
                        }
                        // Notify server only AFTER registering handler locally
                        this.sendHelper.ServerRegister(new RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -1432481642));
                    }
                    catch
                    {
                        // Restores the lookup result, so a failed call leaves the table as it was
                        // for this key: either the earlier handler or a null entry.
                        lock (this.registrationList.registrationLock)
                        {
                            // Revert changes
                            this.registrationList.requestRegistrations[routingKey] = previousHandler;
                        }

                        // Rethrow exception
                        throw;
                    }
                    

                }

                /// <summary>
                /// Registers a handler for FileReadBinary callbacks under contextKey, at most one
                /// non-null handler per key.
                /// </summary>
                public void CallbackFileReadBinary(System.Func<FileReadBinaryRequest, RequestMetadata, FileReadBinaryResponse> newHandler, Int32 contextKey)
                {
                    // contextKey is passed through unchanged, and nothing here restricts its
                    // range, so contextKey 0 and contextKey -1 produce two separate keys.
                    RoutingKey routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.FileReadBinary, contextKey);
                    System.Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out previousHandler);
                            // A non-null result means another FileReadBinary handler already owns
                            // this contextKey, so registration stops before anything is written.
                            if (previousHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            // The stored wrapper casts to FileReadBinaryRequest; it is the only
                            // way the strongly typed newHandler is reached from the generic table.
                            this.registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((FileReadBinaryRequest)request, requestMetadata);
                        }
                        // Notify server only AFTER registering handler locally
                        this.sendHelper.ServerRegister(new RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -753342292));
                    }
                    catch
                    {
                        // Runs for both a rejected duplicate and a failed server call, and leaves
                        // the exception unchanged for the caller.
                        lock (this.registrationList.registrationLock)
                        {
                            // Revert changes
                            this.registrationList.requestRegistrations[routingKey] = previousHandler;
                        }

                        // Rethrow exception
                        throw;
                    }
                    

                }

                /// <summary>
                /// Registers a handler for FileReadText callbacks, kept apart from FileReadBinary
                /// by its own subcode.
                /// </summary>
                public void CallbackFileReadText(System.Func<FileReadTextRequest, RequestMetadata, FileReadTextResponse> newHandler, Int32 contextKey)
                {
                    // Same opcode and contextKey as a FileReadBinary registration would give a
                    // different key here, because the subcode differs.
                    RoutingKey routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.FileReadText, contextKey);
                    System.Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // The lookup runs while the lock is held, so its result cannot go
                            // stale before the insert below.
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out previousHandler);
                            if (previousHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            // Wraps newHandler with a cast to FileReadTextRequest; the response is
                            // returned as IResponse without further conversion.
                            this.registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((FileReadTextRequest)request, requestMetadata);
                        }
                        // Notify server only AFTER registering handler locally
                        this.sendHelper.ServerRegister(new RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -224558385));
                    }
                    catch
                    {
                        // Writes back what the lookup found, under the lock, before the exception
                        // reaches the caller.
                        lock (this.registrationList.registrationLock)
                        {
                            // Revert changes
                            this.registrationList.requestRegistrations[routingKey] = previousHandler;
                        }

                        // Rethrow exception
                        throw;
                    }
                    

                }

                /// <summary>
                /// Registers a handler for FileWrite callbacks under contextKey, with the same
                /// duplicate rejection and revert-on-failure behaviour as the other methods.
                /// </summary>
                public void CallbackFileWrite(System.Func<FileWriteRequest, RequestMetadata, FileWriteResponse> newHandler, Int32 contextKey)
                {
                    // The subcode FileWrite selects which incoming callback requests this handler
                    // receives.
                    RoutingKey routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.FileWrite, contextKey);
                    System.Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out previousHandler);
                            // Only an existing non-null handler counts as a duplicate; an absent
                            // key or a null entry lets registration continue.
                            if (previousHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            // The cast to FileWriteRequest runs each time the stored wrapper is
                            // invoked, not at registration time.
                            this.registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((FileWriteRequest)request, requestMetadata);
                        }
                        // Notify server only AFTER registering handler locally
                        this.sendHelper.ServerRegister(new RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -915018889));
                    }
                    catch
                    {
                        // If ServerRegister throws after this wrapper was stored, this line
                        // replaces it with null, so no handler remains locally for a key the
                        // server did not accept.
                        lock (this.registrationList.registrationLock)
                        {
                            // Revert changes
                            this.registrationList.requestRegistrations[routingKey] = previousHandler;
                        }

                        // Rethrow exception
                        throw;
                    }
                    

                }

                /// <summary>
                /// Registers a handler for FileSize callbacks under contextKey.
                /// </summary>
                public void CallbackFileSize(System.Func<FileSizeRequest, RequestMetadata, FileSizeResponse> newHandler, Int32 contextKey)
                {
                    // Built before the try, the key is ready for both the locked insert and the
                    // revert in the catch block.
                    RoutingKey routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.FileSize, contextKey);
                    System.Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // A concurrent CallbackFileSize with the same contextKey either
                            // finishes its insert before this lookup and causes a duplicate error
                            // here, or waits for the lock and meets this method's entry.
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out previousHandler);
                            if (previousHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            // Wraps newHandler with a cast to FileSizeRequest and returns its
                            // FileSizeResponse as IResponse.
                            this.registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((FileSizeRequest)request, requestMetadata);
                        }
                        // Notify server only AFTER registering handler locally
                        this.sendHelper.ServerRegister(new RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -1319903592));
                    }
                    catch
                    {
                        // The lock is acquired again only for the single assignment, keeping the
                        // table consistent with other threads during the revert.
                        lock (this.registrationList.registrationLock)
                        {
                            // Revert changes
                            this.registrationList.requestRegistrations[routingKey] = previousHandler;
                        }

                        // Rethrow exception
                        throw;
                    }
                    

                }

                /// <summary>
                /// Registers a handler for FileSetByteOffset callbacks under contextKey.
                /// </summary>
                public void CallbackFileSetByteOffset(System.Func<FileSetByteOffsetRequest, RequestMetadata, FileSetByteOffsetResponse> newHandler, Int32 contextKey)
                {
                    // Uses the FileSetByteOffset subcode, which is distinct from the
                    // FileGetByteOffset subcode used by the next method.
                    RoutingKey routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.FileSetByteOffset, contextKey);
                    System.Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out previousHandler);
                            if (previousHandler != null)
                            {
                                // The duplicate-registration exception comes from
                                // ExceptionResolver and is raised inside the try, so it passes
                                // through the revert before leaving this method.
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            // Casts to FileSetByteOffsetRequest inside the stored wrapper.
                            this.registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((FileSetByteOffsetRequest)request, requestMetadata);
                        }
                        // Notify server only AFTER registering handler locally
                        this.sendHelper.ServerRegister(new RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 1878349824));
                    }
                    catch
                    {
                        // Restores previousHandler, which is either the earlier handler or null.
                        lock (this.registrationList.registrationLock)
                        {
                            // Revert changes
                            this.registrationList.requestRegistrations[routingKey] = previousHandler;
                        }

                        // Rethrow exception
                        throw;
                    }
                    

                }

                /// <summary>
                /// Registers a handler for FileGetByteOffset callbacks under contextKey.
                /// </summary>
                public void CallbackFileGetByteOffset(System.Func<FileGetByteOffsetRequest, RequestMetadata, FileGetByteOffsetResponse> newHandler, Int32 contextKey)
                {
                    // Shares opcode and contextKey with a FileSetByteOffset registration but not
                    // the subcode, so both can coexist.
                    RoutingKey routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.FileGetByteOffset, contextKey);
                    System.Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out previousHandler);
                            if (previousHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            // Casts to FileGetByteOffsetRequest and hands the
                            // FileGetByteOffsetResponse back through the generic IResponse
                            // signature.
                            this.registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((FileGetByteOffsetRequest)request, requestMetadata);
                        }
                        // Notify server only AFTER registering handler locally
                        this.sendHelper.ServerRegister(new RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -961564216));
                    }
                    catch
                    {
                        // Reverts the local table under the lock, then rethrows.
                        lock (this.registrationList.registrationLock)
                        {
                            // Revert changes
                            this.registrationList.requestRegistrations[routingKey] = previousHandler;
                        }

                        // Rethrow exception
                        throw;
                    }
                    

                }

                /// <summary>
                /// Registers a handler for FileIsEof callbacks under contextKey.
                /// </summary>
                public void CallbackFileIsEof(System.Func<FileIsEofRequest, RequestMetadata, FileIsEofResponse> newHandler, Int32 contextKey)
                {
                    // Key for FileIsEof callbacks on this contextKey.
                    RoutingKey routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.FileIsEof, contextKey);
                    System.Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out previousHandler);
                            if (previousHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            // Casts to FileIsEofRequest inside the wrapper; a differently typed
                            // request under this key would fail with InvalidCastException.
                            this.registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((FileIsEofRequest)request, requestMetadata);
                        }
                        // Notify server only AFTER registering handler locally
                        this.sendHelper.ServerRegister(new RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -1141279811));
                    }
                    catch
                    {
                        // Leaves the key mapped to null after a failed server call, so a later
                        // CallbackFileIsEof with the same contextKey can register again.
                        lock (this.registrationList.registrationLock)
                        {
                            // Revert changes
                            this.registrationList.requestRegistrations[routingKey] = previousHandler;
                        }

                        // Rethrow exception
                        throw;
                    }
                    

                }

                /// <summary>
                /// Registers a handler for DataCollectAddItem callbacks under contextKey, using the
                /// same sequence as the file callbacks.
                /// </summary>
                public void CallbackDataCollectAddItem(System.Func<DataCollectAddItemRequest, RequestMetadata, DataCollectAddItemResponse> newHandler, Int32 contextKey)
                {
                    // Uses the DataCollectAddItem subcode, so data-collection keys never collide
                    // with file-callback keys for the same contextKey.
                    RoutingKey routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.DataCollectAddItem, contextKey);
                    System.Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out previousHandler);
                            if (previousHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            // Casts to DataCollectAddItemRequest and returns the handler's
                            // DataCollectAddItemResponse as IResponse.
                            this.registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((DataCollectAddItemRequest)request, requestMetadata);
                        }
                        // Notify server only AFTER registering handler locally
                        this.sendHelper.ServerRegister(new RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 1531133778));
                    }
                    catch
                    {
                        // Restores previousHandler under the lock before rethrowing.
                        lock (this.registrationList.registrationLock)
                        {
                            // Revert changes
                            this.registrationList.requestRegistrations[routingKey] = previousHandler;
                        }

                        // Rethrow exception
                        throw;
                    }
                    

                }

                /// <summary>
                /// Registers a handler for DataCollectReset callbacks under contextKey.
                /// </summary>
                public void CallbackDataCollectReset(System.Func<DataCollectResetRequest, RequestMetadata, DataCollectResetResponse> newHandler, Int32 contextKey)
                {
                    // The DataCollectReset subcode gives this registration its own key.
                    RoutingKey routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.DataCollectReset, contextKey);
                    System.Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out previousHandler);
                            if (previousHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            // Casts to DataCollectResetRequest inside the stored wrapper.
                            this.registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((DataCollectResetRequest)request, requestMetadata);
                        }
                        // Notify server only AFTER registering handler locally
                        this.sendHelper.ServerRegister(new RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 503647103));
                    }
                    catch
                    {
                        // Reverts this key only; entries for other subcodes or context keys are
                        // untouched.
                        lock (this.registrationList.registrationLock)
                        {
                            // Revert changes
                            this.registrationList.requestRegistrations[routingKey] = previousHandler;
                        }

                        // Rethrow exception
                        throw;
                    }
                    

                }

                /// <summary>
                /// Registers a handler for DataCollectStart callbacks under contextKey.
                /// </summary>
                public void CallbackDataCollectStart(System.Func<DataCollectStartRequest, RequestMetadata, DataCollectStartResponse> newHandler, Int32 contextKey)
                {
                    // Registering Start and Stop handlers for the same contextKey produces two
                    // keys, one per subcode, and both calls succeed.
                    RoutingKey routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.DataCollectStart, contextKey);
                    System.Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out previousHandler);
                            if (previousHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            // Casts to DataCollectStartRequest and returns a
                            // DataCollectStartResponse as IResponse.
                            this.registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((DataCollectStartRequest)request, requestMetadata);
                        }
                        // Notify server only AFTER registering handler locally
                        this.sendHelper.ServerRegister(new RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 517467463));
                    }
                    catch
                    {
                        // Writes back the lookup result, then rethrows to the caller.
                        lock (this.registrationList.registrationLock)
                        {
                            // Revert changes
                            this.registrationList.requestRegistrations[routingKey] = previousHandler;
                        }

                        // Rethrow exception
                        throw;
                    }
                    

                }

                /// <summary>
                /// Registers a handler for DataCollectStop callbacks under contextKey.
                /// </summary>
                public void CallbackDataCollectStop(System.Func<DataCollectStopRequest, RequestMetadata, DataCollectStopResponse> newHandler, Int32 contextKey)
                {
                    // Key for DataCollectStop callbacks on this contextKey.
                    RoutingKey routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.DataCollectStop, contextKey);
                    System.Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out previousHandler);
                            if (previousHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            // Casts to DataCollectStopRequest inside the stored wrapper.
                            this.registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((DataCollectStopRequest)request, requestMetadata);
                        }
                        // Notify server only AFTER registering handler locally
                        this.sendHelper.ServerRegister(new RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -2025600820));
                    }
                    catch
                    {
                        // Restores the table entry under the lock before the exception propagates.
                        lock (this.registrationList.registrationLock)
                        {
                            // Revert changes
                            this.registrationList.requestRegistrations[routingKey] = previousHandler;
                        }

                        // Rethrow exception
                        throw;
                    }
                    

                }

                /// <summary>
                /// Registers a handler for ObjectFileLoad callbacks under contextKey.
                /// </summary>
                public void CallbackObjectFileLoad(System.Func<ObjectFileLoadRequest, RequestMetadata, ObjectFileLoadResponse> newHandler, Int32 contextKey)
                {
                    // Uses the ObjectFileLoad subcode under the same Callback opcode as every
                    // other method here.
                    RoutingKey routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.ObjectFileLoad, contextKey);
                    System.Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out previousHandler);
                            if (previousHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            // Casts to ObjectFileLoadRequest and returns an ObjectFileLoadResponse
                            // as IResponse.
                            this.registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((ObjectFileLoadRequest)request, requestMetadata);
                        }
                        // Notify server only AFTER registering handler locally
                        this.sendHelper.ServerRegister(new RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, 995970760));
                    }
                    catch
                    {
                        // Reverts to the earlier handler or to null, then rethrows.
                        lock (this.registrationList.registrationLock)
                        {
                            // Revert changes
                            this.registrationList.requestRegistrations[routingKey] = previousHandler;
                        }

                        // Rethrow exception
                        throw;
                    }
                    

                }

                /// <summary>
                /// Registers a handler for FileCount callbacks under contextKey, with the same
                /// duplicate check and revert-on-failure behaviour as the methods above.
                /// </summary>
                public void CallbackFileCount(System.Func<FileCountRequest, RequestMetadata, FileCountResponse> newHandler, Int32 contextKey)
                {
                    // The FileCount subcode keeps this key apart from every other file callback
                    // for the same contextKey.
                    RoutingKey routingKey = new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.FileCount, contextKey);
                    System.Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // Reads any existing entry while holding the lock shared by all the
                            // registration methods shown here.
                            this.registrationList.requestRegistrations.TryGetValue(routingKey, out previousHandler);
                            if (previousHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            // Casts to FileCountRequest and returns the handler's
                            // FileCountResponse through the generic IResponse signature.
                            this.registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((FileCountRequest)request, requestMetadata);
                        }
                        // Notify server only AFTER registering handler locally
                        this.sendHelper.ServerRegister(new RegisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey, -2025992865));
                    }
                    catch
                    {
                        // Writes previousHandler back under the lock; a failed call therefore
                        // never leaves this method's wrapper in the table.
                        lock (this.registrationList.registrationLock)
                        {
                            // Revert changes
                            this.registrationList.requestRegistrations[routingKey] = previousHandler;
                        }

                        // Rethrow exception
                        throw;
                    }
                    

                }
            }
        }
    }
}
