using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication
{
    public sealed partial class Requester
    {
        public sealed partial class RegistrationList
        {
            /// <summary>
            /// Helper class for registering request handlers.
            /// </summary>
            public sealed partial class RegisterHelper
            {
                /// <summary>
                /// Registers a new custom handler for CallbackGetFileName.
                /// The handler will be used the next time CallbackGetFileName occurs with the context key passed in.
                /// If the handler is successfully removed, the registration of the corresponding request is removed from
                /// the server.
                /// The normal responses will not be sent for the request, the response will only include the one returned
                /// from newHandler.
                /// </summary>
                /// <param name="newHandler">New handler for CallbackGetFileName</param>
                /// <param name="contextKey">Context key to register with</param>
                public void CallbackGetFileName(Func<Requests.Callback.GetFileNameRequest, RequestMetadata, Requests.Callback.GetFileNameResponse> newHandler, int contextKey)
                {
                    // Opcode 6 with subcode 19 selects this request, and the caller's context key
                    // makes the key unique. Two registrations differ only when one of the three
                    // values differs, so the same handler type can be registered once per context
                    // key.
                    RoutingKey key = new RoutingKey(6, 19, contextKey);
                    // This stays null unless the map already holds a handler for the key. The
                    // catch block writes this value back, so it is also the state to restore if
                    // the server call fails.
                    Func<IRequest, RequestMetadata, IResponse> existingRegistration = null;
                    // The check and the insert sit under the same lock. Without it, two threads
                    // could both see the key as free and both insert, and the second would
                    // silently replace the first.
                    lock (this.registrationList.registrationLock)
                    {
                        // TryGetValue leaves the out value null when the key is absent. A key that
                        // is present but mapped to null also reads as free, so a slot left null by
                        // an earlier rollback can be registered again.
                        this.registrationList.requestRegistrations.TryGetValue(key, out existingRegistration);
                        // Only a non-null handler counts as taken. A second registration for the
                        // same opcode, subcode and context key is refused, not swapped in.
                        if (existingRegistration != null)
                        {
                            // The exception is thrown while the lock is held. The lock statement
                            // releases it, and the map and the server are both left unchanged.
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The wrapper casts the general IRequest back to the concrete request
                        // type. It relies on the dispatcher passing only requests routed by this
                        // key. The typed response is returned as IResponse and is the only
                        // response sent for the request.
                        this.registrationList.requestRegistrations[key] = (IRequest request, RequestMetadata requestMetadata) => { return newHandler((Requests.Callback.GetFileNameRequest)request, requestMetadata); };
                    }

                    // The server call is made outside the lock, so slow or failing network I/O
                    // never blocks other registrations. While the call runs, the local handler is
                    // already visible, and other threads registering the same key are refused.
                    try
                    {
                        // The server is told about the key only after the local entry exists. A
                        // request routed back as soon as the server accepts therefore already
                        // finds its handler. The last argument is a fixed value passed through for
                        // this request type and is different in every method.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, 1481402955));
                    }
                    catch (Exception)
                    {
                        // The lock is taken again because other threads may have changed the map
                        // while the server call was running.
                        lock (this.registrationList.registrationLock)
                        {
                            // The rollback writes back the value seen before the insert, which is
                            // null here because a non-null value would have thrown earlier. The
                            // key therefore reads as free again, and a retry can register it.
                            this.registrationList.requestRegistrations[key] = existingRegistration;
                        }
                        // The original exception is rethrown unchanged, with its stack trace, once
                        // the local state is restored. A caller never sees a failed registration
                        // as a success.
                        throw;
                    }
                }

                /// <summary>
                /// Registers a new custom handler for CallbackDirectoryCount.
                /// The handler will be used the next time CallbackDirectoryCount occurs with the context key passed in.
                /// If the handler is successfully removed, the registration of the corresponding request is removed from
                /// the server.
                /// The normal responses will not be sent for the request, the response will only include the one returned
                /// from newHandler.
                /// </summary>
                /// <param name="newHandler">New handler for CallbackDirectoryCount</param>
                /// <param name="contextKey">Context key to register with</param>
                public void CallbackDirectoryCount(Func<Requests.Callback.DirectoryCountRequest, RequestMetadata, Requests.Callback.DirectoryCountResponse> newHandler, int contextKey)
                {
                    // Opcode 6, subcode 20, combined with the caller's context key. The rest of
                    // the method follows the same check, insert, server register and rollback
                    // order as CallbackGetFileName.
                    RoutingKey key = new RoutingKey(6, 20, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingRegistration = null;
                    // Check and insert under one lock, so only one of two threads racing on the
                    // same key can win.
                    lock (this.registrationList.registrationLock)
                    {
                        this.registrationList.requestRegistrations.TryGetValue(key, out existingRegistration);
                        // Only a non-null entry blocks registration. A null entry left by a failed
                        // attempt counts as free.
                        if (existingRegistration != null)
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The cast back to the concrete request type relies on routing by opcode 6
                        // and subcode 20.
                        this.registrationList.requestRegistrations[key] = (IRequest request, RequestMetadata requestMetadata) => { return newHandler((Requests.Callback.DirectoryCountRequest)request, requestMetadata); };
                    }

                    // The handler is already visible before the server knows about it. If
                    // registration fails, it is withdrawn below.
                    try
                    {
                        // Local entry first, then the server call, so a request arriving as soon
                        // as the server accepts finds its handler.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, -490137691));
                    }
                    catch (Exception)
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // The previous value is restored, which is null because a duplicate
                            // would have thrown. The exception is then rethrown unchanged.
                            this.registrationList.requestRegistrations[key] = existingRegistration;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a new custom handler for CallbackGetDirectoryName.
                /// The handler will be used the next time CallbackGetDirectoryName occurs with the context key passed in.
                /// If the handler is successfully removed, the registration of the corresponding request is removed from
                /// the server.
                /// The normal responses will not be sent for the request, the response will only include the one returned
                /// from newHandler.
                /// </summary>
                /// <param name="newHandler">New handler for CallbackGetDirectoryName</param>
                /// <param name="contextKey">Context key to register with</param>
                public void CallbackGetDirectoryName(Func<Requests.Callback.GetDirectoryNameRequest, RequestMetadata, Requests.Callback.GetDirectoryNameResponse> newHandler, int contextKey)
                {
                    // Opcode 6, subcode 21. The duplicate check, server registration and rollback
                    // follow the same pattern as the other methods.
                    RoutingKey key = new RoutingKey(6, 21, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingRegistration = null;
                    lock (this.registrationList.registrationLock)
                    {
                        // Read under the lock so that the check and the insert below happen as one
                        // step.
                        this.registrationList.requestRegistrations.TryGetValue(key, out existingRegistration);
                        if (existingRegistration != null)
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The cast is valid only for requests routed by this key.
                        this.registrationList.requestRegistrations[key] = (IRequest request, RequestMetadata requestMetadata) => { return newHandler((Requests.Callback.GetDirectoryNameRequest)request, requestMetadata); };
                    }

                    try
                    {
                        // Sent outside the lock, so network delay never holds up other
                        // registrations.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, 1833394900));
                    }
                    catch (Exception)
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // A failed server call leaves the key free again (null), so the caller
                            // can retry.
                            this.registrationList.requestRegistrations[key] = existingRegistration;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a new custom handler for CallbackAppMessageBox.
                /// The handler will be used the next time CallbackAppMessageBox occurs with the context key passed in.
                /// If the handler is successfully removed, the registration of the corresponding request is removed from
                /// the server.
                /// The normal responses will not be sent for the request, the response will only include the one returned
                /// from newHandler.
                /// </summary>
                /// <param name="newHandler">New handler for CallbackAppMessageBox</param>
                /// <param name="contextKey">Context key to register with</param>
                public void CallbackAppMessageBox(Func<Requests.Callback.AppMessageBoxRequest, RequestMetadata, Requests.Callback.AppMessageBoxResponse> newHandler, int contextKey)
                {
                    // Opcode 6, subcode 22.
                    RoutingKey key = new RoutingKey(6, 22, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingRegistration = null;
                    lock (this.registrationList.registrationLock)
                    {
                        // Check and insert as one step under the lock, so two threads cannot both
                        // register this key.
                        this.registrationList.requestRegistrations.TryGetValue(key, out existingRegistration);
                        if (existingRegistration != null)
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The wrapper's response is the only one sent for this request.
                        this.registrationList.requestRegistrations[key] = (IRequest request, RequestMetadata requestMetadata) => { return newHandler((Requests.Callback.AppMessageBoxRequest)request, requestMetadata); };
                    }

                    try
                    {
                        // Registered with the server only after the local handler is in place.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, 2064899273));
                    }
                    catch (Exception)
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // Rollback restores null and then rethrows the server error.
                            this.registrationList.requestRegistrations[key] = existingRegistration;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a new custom handler for CallbackAppMessageDisplay.
                /// The handler will be used the next time CallbackAppMessageDisplay occurs with the context key passed in.
                /// If the handler is successfully removed, the registration of the corresponding request is removed from
                /// the server.
                /// The normal responses will not be sent for the request, the response will only include the one returned
                /// from newHandler.
                /// </summary>
                /// <param name="newHandler">New handler for CallbackAppMessageDisplay</param>
                /// <param name="contextKey">Context key to register with</param>
                public void CallbackAppMessageDisplay(Func<Requests.Callback.AppMessageDisplayRequest, RequestMetadata, Requests.Callback.AppMessageDisplayResponse> newHandler, int contextKey)
                {
                    // Opcode 6, subcode 23.
                    RoutingKey key = new RoutingKey(6, 23, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingRegistration = null;
                    lock (this.registrationList.registrationLock)
                    {
                        // Null and absent are treated alike. Only a non-null handler is a
                        // duplicate.
                        this.registrationList.requestRegistrations.TryGetValue(key, out existingRegistration);
                        if (existingRegistration != null)
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The cast relies on routing by opcode 6 and subcode 23.
                        this.registrationList.requestRegistrations[key] = (IRequest request, RequestMetadata requestMetadata) => { return newHandler((Requests.Callback.AppMessageDisplayRequest)request, requestMetadata); };
                    }

                    try
                    {
                        // A failure here is handled by the catch below, which withdraws the local
                        // entry.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, 2008538565));
                    }
                    catch (Exception)
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // The previous null value is restored before the exception propagates.
                            this.registrationList.requestRegistrations[key] = existingRegistration;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a new custom handler for CallbackAppMessageDisplayDismiss.
                /// The handler will be used the next time CallbackAppMessageDisplayDismiss occurs with the context key passed in.
                /// If the handler is successfully removed, the registration of the corresponding request is removed from
                /// the server.
                /// The normal responses will not be sent for the request, the response will only include the one returned
                /// from newHandler.
                /// </summary>
                /// <param name="newHandler">New handler for CallbackAppMessageDisplayDismiss</param>
                /// <param name="contextKey">Context key to register with</param>
                public void CallbackAppMessageDisplayDismiss(Func<Requests.Callback.AppMessageDisplayDismissRequest, RequestMetadata, Requests.Callback.AppMessageDisplayDismissResponse> newHandler, int contextKey)
                {
                    // Opcode 6, subcode 24.
                    RoutingKey key = new RoutingKey(6, 24, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingRegistration = null;
                    lock (this.registrationList.registrationLock)
                    {
                        // Duplicate check under the lock.
                        this.registrationList.requestRegistrations.TryGetValue(key, out existingRegistration);
                        if (existingRegistration != null)
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The registered wrapper adapts the typed handler to the shared map's
                        // signature.
                        this.registrationList.requestRegistrations[key] = (IRequest request, RequestMetadata requestMetadata) => { return newHandler((Requests.Callback.AppMessageDisplayDismissRequest)request, requestMetadata); };
                    }

                    try
                    {
                        // Sent outside the lock, after the local insert.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, 690917104));
                    }
                    catch (Exception)
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // Failure leaves the key free for a retry.
                            this.registrationList.requestRegistrations[key] = existingRegistration;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a new custom handler for CallbackAppMessageFileOpen.
                /// The handler will be used the next time CallbackAppMessageFileOpen occurs with the context key passed in.
                /// If the handler is successfully removed, the registration of the corresponding request is removed from
                /// the server.
                /// The normal responses will not be sent for the request, the response will only include the one returned
                /// from newHandler.
                /// </summary>
                /// <param name="newHandler">New handler for CallbackAppMessageFileOpen</param>
                /// <param name="contextKey">Context key to register with</param>
                public void CallbackAppMessageFileOpen(Func<Requests.Callback.AppMessageFileOpenRequest, RequestMetadata, Requests.Callback.AppMessageFileOpenResponse> newHandler, int contextKey)
                {
                    // Opcode 6, subcode 25.
                    RoutingKey key = new RoutingKey(6, 25, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingRegistration = null;
                    lock (this.registrationList.registrationLock)
                    {
                        // Duplicate check under the lock.
                        this.registrationList.requestRegistrations.TryGetValue(key, out existingRegistration);
                        if (existingRegistration != null)
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The cast relies on routing by this key.
                        this.registrationList.requestRegistrations[key] = (IRequest request, RequestMetadata requestMetadata) => { return newHandler((Requests.Callback.AppMessageFileOpenRequest)request, requestMetadata); };
                    }

                    try
                    {
                        // The local entry exists before the server is told.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, -211261395));
                    }
                    catch (Exception)
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // Rollback to null, then the exception is rethrown.
                            this.registrationList.requestRegistrations[key] = existingRegistration;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a new custom handler for CallbackAppMessageFileSave.
                /// The handler will be used the next time CallbackAppMessageFileSave occurs with the context key passed in.
                /// If the handler is successfully removed, the registration of the corresponding request is removed from
                /// the server.
                /// The normal responses will not be sent for the request, the response will only include the one returned
                /// from newHandler.
                /// </summary>
                /// <param name="newHandler">New handler for CallbackAppMessageFileSave</param>
                /// <param name="contextKey">Context key to register with</param>
                public void CallbackAppMessageFileSave(Func<Requests.Callback.AppMessageFileSaveRequest, RequestMetadata, Requests.Callback.AppMessageFileSaveResponse> newHandler, int contextKey)
                {
                    // Opcode 6, subcode 26.
                    RoutingKey key = new RoutingKey(6, 26, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingRegistration = null;
                    lock (this.registrationList.registrationLock)
                    {
                        // Duplicate check under the lock.
                        this.registrationList.requestRegistrations.TryGetValue(key, out existingRegistration);
                        if (existingRegistration != null)
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The wrapper's response replaces the normal responses for this request.
                        this.registrationList.requestRegistrations[key] = (IRequest request, RequestMetadata requestMetadata) => { return newHandler((Requests.Callback.AppMessageFileSaveRequest)request, requestMetadata); };
                    }

                    try
                    {
                        // The server call happens outside the lock.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, 940560997));
                    }
                    catch (Exception)
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // Rollback to null, then the exception is rethrown.
                            this.registrationList.requestRegistrations[key] = existingRegistration;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a new custom handler for CallbackAppMessageInputBox.
                /// The handler will be used the next time CallbackAppMessageInputBox occurs with the context key passed in.
                /// If the handler is successfully removed, the registration of the corresponding request is removed from
                /// the server.
                /// The normal responses will not be sent for the request, the response will only include the one returned
                /// from newHandler.
                /// </summary>
                /// <param name="newHandler">New handler for CallbackAppMessageInputBox</param>
                /// <param name="contextKey">Context key to register with</param>
                public void CallbackAppMessageInputBox(Func<Requests.Callback.AppMessageInputBoxRequest, RequestMetadata, Requests.Callback.AppMessageInputBoxResponse> newHandler, int contextKey)
                {
                    // Opcode 6, subcode 27.
                    RoutingKey key = new RoutingKey(6, 27, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingRegistration = null;
                    lock (this.registrationList.registrationLock)
                    {
                        // Duplicate check under the lock.
                        this.registrationList.requestRegistrations.TryGetValue(key, out existingRegistration);
                        if (existingRegistration != null)
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The cast relies on routing by this key.
                        this.registrationList.requestRegistrations[key] = (IRequest request, RequestMetadata requestMetadata) => { return newHandler((Requests.Callback.AppMessageInputBoxRequest)request, requestMetadata); };
                    }

                    try
                    {
                        // The local entry exists before the server is told.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, -1006883100));
                    }
                    catch (Exception)
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // Rollback to null, then the exception is rethrown.
                            this.registrationList.requestRegistrations[key] = existingRegistration;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a new custom handler for CallbackAppMessageLamp.
                /// The handler will be used the next time CallbackAppMessageLamp occurs with the context key passed in.
                /// If the handler is successfully removed, the registration of the corresponding request is removed from
                /// the server.
                /// The normal responses will not be sent for the request, the response will only include the one returned
                /// from newHandler.
                /// </summary>
                /// <param name="newHandler">New handler for CallbackAppMessageLamp</param>
                /// <param name="contextKey">Context key to register with</param>
                public void CallbackAppMessageLamp(Func<Requests.Callback.AppMessageLampRequest, RequestMetadata, Requests.Callback.AppMessageLampResponse> newHandler, int contextKey)
                {
                    // Opcode 6, subcode 28.
                    RoutingKey key = new RoutingKey(6, 28, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingRegistration = null;
                    lock (this.registrationList.registrationLock)
                    {
                        // Duplicate check under the lock.
                        this.registrationList.requestRegistrations.TryGetValue(key, out existingRegistration);
                        if (existingRegistration != null)
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The cast relies on routing by this key.
                        this.registrationList.requestRegistrations[key] = (IRequest request, RequestMetadata requestMetadata) => { return newHandler((Requests.Callback.AppMessageLampRequest)request, requestMetadata); };
                    }

                    try
                    {
                        // The server call happens outside the lock.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, 1395350511));
                    }
                    catch (Exception)
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // Rollback to null, then the exception is rethrown.
                            this.registrationList.requestRegistrations[key] = existingRegistration;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a new custom handler for CallbackAppMessageMenu.
                /// The handler will be used the next time CallbackAppMessageMenu occurs with the context key passed in.
                /// If the handler is successfully removed, the registration of the corresponding request is removed from
                /// the server.
                /// The normal responses will not be sent for the request, the response will only include the one returned
                /// from newHandler.
                /// </summary>
                /// <param name="newHandler">New handler for CallbackAppMessageMenu</param>
                /// <param name="contextKey">Context key to register with</param>
                public void CallbackAppMessageMenu(Func<Requests.Callback.AppMessageMenuRequest, RequestMetadata, Requests.Callback.AppMessageMenuResponse> newHandler, int contextKey)
                {
                    // Opcode 6, subcode 29.
                    RoutingKey key = new RoutingKey(6, 29, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingRegistration = null;
                    lock (this.registrationList.registrationLock)
                    {
                        // Duplicate check under the lock.
                        this.registrationList.requestRegistrations.TryGetValue(key, out existingRegistration);
                        if (existingRegistration != null)
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The cast relies on routing by this key.
                        this.registrationList.requestRegistrations[key] = (IRequest request, RequestMetadata requestMetadata) => { return newHandler((Requests.Callback.AppMessageMenuRequest)request, requestMetadata); };
                    }

                    try
                    {
                        // The local entry exists before the server is told.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, -620220544));
                    }
                    catch (Exception)
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // Rollback to null, then the exception is rethrown.
                            this.registrationList.requestRegistrations[key] = existingRegistration;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a new custom handler for CallbackAppFrequencyResponseTriggerSinusoid.
                /// The handler will be used the next time CallbackAppFrequencyResponseTriggerSinusoid occurs with the context key passed in.
                /// If the handler is successfully removed, the registration of the corresponding request is removed from
                /// the server.
                /// The normal responses will not be sent for the request, the response will only include the one returned
                /// from newHandler.
                /// </summary>
                /// <param name="newHandler">New handler for CallbackAppFrequencyResponseTriggerSinusoid</param>
                /// <param name="contextKey">Context key to register with</param>
                public void CallbackAppFrequencyResponseTriggerSinusoid(Func<Requests.Callback.AppFrequencyResponseTriggerSinusoidRequest, RequestMetadata, Requests.Callback.AppFrequencyResponseTriggerSinusoidResponse> newHandler, int contextKey)
                {
                    // Opcode 6, subcode 30. Subcodes 30 to 32 cover the three frequency-response
                    // triggers.
                    RoutingKey key = new RoutingKey(6, 30, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingRegistration = null;
                    lock (this.registrationList.registrationLock)
                    {
                        // Duplicate check under the lock.
                        this.registrationList.requestRegistrations.TryGetValue(key, out existingRegistration);
                        if (existingRegistration != null)
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The cast relies on routing by this key.
                        this.registrationList.requestRegistrations[key] = (IRequest request, RequestMetadata requestMetadata) => { return newHandler((Requests.Callback.AppFrequencyResponseTriggerSinusoidRequest)request, requestMetadata); };
                    }

                    try
                    {
                        // The server call happens outside the lock.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, 60542206));
                    }
                    catch (Exception)
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // Rollback to null, then the exception is rethrown.
                            this.registrationList.requestRegistrations[key] = existingRegistration;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a new custom handler for CallbackAppFrequencyResponseTriggerMultisine.
                /// The handler will be used the next time CallbackAppFrequencyResponseTriggerMultisine occurs with the context key passed in.
                /// If the handler is successfully removed, the registration of the corresponding request is removed from
                /// the server.
                /// The normal responses will not be sent for the request, the response will only include the one returned
                /// from newHandler.
                /// </summary>
                /// <param name="newHandler">New handler for CallbackAppFrequencyResponseTriggerMultisine</param>
                /// <param name="contextKey">Context key to register with</param>
                public void CallbackAppFrequencyResponseTriggerMultisine(Func<Requests.Callback.AppFrequencyResponseTriggerMultisineRequest, RequestMetadata, Requests.Callback.AppFrequencyResponseTriggerMultisineResponse> newHandler, int contextKey)
                {
                    // Opcode 6, subcode 31.
                    RoutingKey key = new RoutingKey(6, 31, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingRegistration = null;
                    lock (this.registrationList.registrationLock)
                    {
                        // Duplicate check under the lock.
                        this.registrationList.requestRegistrations.TryGetValue(key, out existingRegistration);
                        if (existingRegistration != null)
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The cast relies on routing by this key.
                        this.registrationList.requestRegistrations[key] = (IRequest request, RequestMetadata requestMetadata) => { return newHandler((Requests.Callback.AppFrequencyResponseTriggerMultisineRequest)request, requestMetadata); };
                    }

                    try
                    {
                        // The local entry exists before the server is told.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, 1288283781));
                    }
                    catch (Exception)
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // Rollback to null, then the exception is rethrown.
                            this.registrationList.requestRegistrations[key] = existingRegistration;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a new custom handler for CallbackAppFrequencyResponseTriggerWhiteNoise.
                /// The handler will be used the next time CallbackAppFrequencyResponseTriggerWhiteNoise occurs with the context key passed in.
                /// If the handler is successfully removed, the registration of the corresponding request is removed from
                /// the server.
                /// The normal responses will not be sent for the request, the response will only include the one returned
                /// from newHandler.
                /// </summary>
                /// <param name="newHandler">New handler for CallbackAppFrequencyResponseTriggerWhiteNoise</param>
                /// <param name="contextKey">Context key to register with</param>
                public void CallbackAppFrequencyResponseTriggerWhiteNoise(Func<Requests.Callback.AppFrequencyResponseTriggerWhiteNoiseRequest, RequestMetadata, Requests.Callback.AppFrequencyResponseTriggerWhiteNoiseResponse> newHandler, int contextKey)
                {
                    // Opcode 6, subcode 32.
                    RoutingKey key = new RoutingKey(6, 32, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingRegistration = null;
                    lock (this.registrationList.registrationLock)
                    {
                        // Duplicate check under the lock.
                        this.registrationList.requestRegistrations.TryGetValue(key, out existingRegistration);
                        if (existingRegistration != null)
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The cast relies on routing by this key.
                        this.registrationList.requestRegistrations[key] = (IRequest request, RequestMetadata requestMetadata) => { return newHandler((Requests.Callback.AppFrequencyResponseTriggerWhiteNoiseRequest)request, requestMetadata); };
                    }

                    try
                    {
                        // The server call happens outside the lock.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, 585353229));
                    }
                    catch (Exception)
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // Rollback to null, then the exception is rethrown.
                            this.registrationList.requestRegistrations[key] = existingRegistration;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a new custom handler for CallbackDataCollectionFileDone.
                /// The handler will be used the next time CallbackDataCollectionFileDone occurs with the context key passed in.
                /// If the handler is successfully removed, the registration of the corresponding request is removed from
                /// the server.
                /// The normal responses will not be sent for the request, the response will only include the one returned
                /// from newHandler.
                /// </summary>
                /// <param name="newHandler">New handler for CallbackDataCollectionFileDone</param>
                /// <param name="contextKey">Context key to register with</param>
                public void CallbackDataCollectionFileDone(Func<Requests.Callback.DataCollectionFileDoneRequest, RequestMetadata, Requests.Callback.DataCollectionFileDoneResponse> newHandler, int contextKey)
                {
                    // Opcode 6, subcode 33, the last of the opcode 6 keys in this helper.
                    RoutingKey key = new RoutingKey(6, 33, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingRegistration = null;
                    lock (this.registrationList.registrationLock)
                    {
                        // Duplicate check under the lock.
                        this.registrationList.requestRegistrations.TryGetValue(key, out existingRegistration);
                        if (existingRegistration != null)
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The cast relies on routing by this key.
                        this.registrationList.requestRegistrations[key] = (IRequest request, RequestMetadata requestMetadata) => { return newHandler((Requests.Callback.DataCollectionFileDoneRequest)request, requestMetadata); };
                    }

                    try
                    {
                        // The local entry exists before the server is told.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, 679102175));
                    }
                    catch (Exception)
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // Rollback to null, then the exception is rethrown.
                            this.registrationList.requestRegistrations[key] = existingRegistration;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a new custom handler for ClientExclusiveClientType.
                /// The handler will be used the next time ClientExclusiveClientType occurs with the context key passed in.
                /// If the handler is successfully removed, the registration of the corresponding request is removed from
                /// the server.
                /// The normal responses will not be sent for the request, the response will only include the one returned
                /// from newHandler.
                /// </summary>
                /// <param name="newHandler">New handler for ClientExclusiveClientType</param>
                /// <param name="contextKey">Context key to register with</param>
                public void ClientExclusiveClientType(Func<Requests.Client.ExclusiveClientTypeRequest, RequestMetadata, Requests.Client.ExclusiveClientTypeResponse> newHandler, int contextKey)
                {
                    // Opcode 7 starts the Client request group, and this is subcode 1. The
                    // registration still goes into the same request map as the opcode 6 handlers.
                    RoutingKey key = new RoutingKey(7, 1, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> existingRegistration = null;
                    lock (this.registrationList.registrationLock)
                    {
                        // Duplicate check under the lock, against the request map.
                        this.registrationList.requestRegistrations.TryGetValue(key, out existingRegistration);
                        if (existingRegistration != null)
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The cast to the Client request type relies on routing by opcode 7 and
                        // subcode 1.
                        this.registrationList.requestRegistrations[key] = (IRequest request, RequestMetadata requestMetadata) => { return newHandler((Requests.Client.ExclusiveClientTypeRequest)request, requestMetadata); };
                    }

                    try
                    {
                        // The local entry exists before the server is told.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, 161898818));
                    }
                    catch (Exception)
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // Rollback to null, then the exception is rethrown.
                            this.registrationList.requestRegistrations[key] = existingRegistration;
                        }
                        throw;
                    }
                }

                /// <summary>
                /// Registers a new custom handler for ClientOnServerHeartbeat.
                /// The handler will be used the next time ClientOnServerHeartbeat occurs with the context key passed in.
                /// If the handler is successfully removed, the registration of the corresponding request is removed from
                /// the server.
                /// The normal responses will not be sent for the request, the response will only include the one returned
                /// from newHandler.
                /// </summary>
                /// <param name="newHandler">New handler for ClientOnServerHeartbeat</param>
                /// <param name="contextKey">Context key to register with</param>
                public void ClientOnServerHeartbeat(Action<Requests.Client.OnServerHeartbeatEvent, RequestMetadata> newHandler, int contextKey)
                {
                    // Opcode 7, subcode 2. This is an event, so it uses the event map rather than
                    // the request map.
                    RoutingKey key = new RoutingKey(7, 2, contextKey);
                    // Event handlers return nothing, so the stored type is Action rather than
                    // Func.
                    Action<IEvent, RequestMetadata> existingRegistration = null;
                    lock (this.registrationList.registrationLock)
                    {
                        // The event map has its own keys but shares the lock with the request map,
                        // so both maps are guarded by a single lock.
                        this.registrationList.eventRegistrations.TryGetValue(key, out existingRegistration);
                        if (existingRegistration != null)
                        {
                            // Duplicates are refused here too, with the same exception used for
                            // requests.
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The wrapper casts to the event type and returns no response.
                        this.registrationList.eventRegistrations[key] = (IEvent eventToHandle, RequestMetadata requestMetadata) => { newHandler((Requests.Client.OnServerHeartbeatEvent)eventToHandle, requestMetadata); };
                    }

                    try
                    {
                        // Events are registered with the server the same way as requests, through
                        // the same register request.
                        this.sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, -914145965));
                    }
                    catch (Exception)
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // Rollback targets the event map, the same map the insert used.
                            // Restoring into the request map instead would leave this handler in
                            // place.
                            this.registrationList.eventRegistrations[key] = existingRegistration;
                        }
                        throw;
                    }
                }
            }
        }
    }
}
