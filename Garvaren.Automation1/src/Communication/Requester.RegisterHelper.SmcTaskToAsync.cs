namespace Garvaren.Automation1.Communication
{
    using Garvaren.Automation1.Communication.ClientServer;
    using Garvaren.Automation1.Communication.Requests;
    using Garvaren.Automation1.Communication.Requests.Server;
    using Garvaren.Automation1.Communication.Requests.Smc;
    using System;

    /// <summary>A helper class for registering requests.</summary>
    /// <remarks>Check the documentation for <c>Requester</c> for usage.</remarks>
    public sealed partial class Requester
    {
        /// <summary>A list of registrations that an automation1 client handles.</summary>
        /// <remarks>
        /// <para>
        /// Usage:
        /// <example>
        /// var requester = new Requester();
        /// using (var helper = requester.Register())
        /// {
        ///     helper.SomeEventNotificationRequest(runSomeEvent);
        ///     helper.AnotherEventNotificationRequest(runAnotherEvent);
        /// }
        /// </example>
        /// </para>
        /// </remarks>
        public sealed partial class RegistrationList
        {
            /// <summary>A class that helps with registering individual requests.</summary>
            /// <remarks>
            /// This class should be created with the <c>using</c> keyword in a code block.
            /// </remarks>
            public sealed partial class RegisterHelper
            {
                /// <summary>
                /// Registers a handler for an <c>SmcTaskCommandExecuteRequest</c> request, which will
                /// be sent by a node with axis number <paramref name="contextKey"/> if
                /// the command has an associated context key.
                /// </summary>
                /// <remarks>
                /// <para>
                /// This request should be handled with <paramref name="newHandler"/>
                /// that accepts a <c>TaskCommandExecuteRequest</c> and <c>RequestMetadata</c> and
                /// returns a <c>TaskCommandExecuteResponse</c>.
                ///
                /// A <c>TaskCommandExecuteRequest</c> is derived from the base class <see cref="IRequest"/>.
                /// For more information about this request class, see the help for <c>TaskCommandExecuteRequest</c>.
                ///
                /// A <c>TaskCommandExecuteResponse</c> is derived from the base class <see cref="IResponse"/>.
                /// For more information about this response class, see the help for <c>TaskCommandExecuteResponse</c>.
                ///
                /// See the <c>RequestMetadata</c> class help for more information about request metadata.
                /// </para>
                ///
                /// <para>
                /// Example:
                /// <code>
                ///     // Handle a request that takes in the request and its metadata and returns a response.
                ///     helper.SmcTaskCommandExecute((request, metadata) =>
                ///     {
                ///         // Run an important operation with the request.
                ///
                ///         // Return the response.
                ///         return new TaskCommandExecuteResponse();
                ///     },
                ///     0);
                /// </code>
                /// </para>
                /// </remarks>
                /// <param name="newHandler">A method that takes in a <c>TaskCommandExecuteRequest</c> and returns a <c>TaskCommandExecuteResponse</c>.</param>
                /// <param name="contextKey">The node number to accept the request from.</param>
                /// <exception cref="RequestRegistrationInternalErrorException">The request has already been registered.</exception>
                public void SmcTaskCommandExecute(Func<TaskCommandExecuteRequest, RequestMetadata, TaskCommandExecuteResponse> newHandler, int contextKey)
                {
                    // Every registration in this file uses 3 as the first key part, so the
                    // SmcNamespace subcode and the node number are what tell requests apart. For
                    // example, TaskCommandExecute for node 0 and for node 1 are two separate keys,
                    // while registering it twice for node 0 throws. contextKey is not range
                    // checked here.
                    var contextedRoutingKey = new RoutingKey(3, (int)SmcSubcode.TaskCommandExecute, contextKey);

                    // Declared outside the try so the catch can put back whatever was read under
                    // the lock.
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        // The duplicate check and the store sit under one lock, so two threads
                        // registering the same key cannot both pass the check.
                        lock (this.registrationList.registrationLock)
                        {
                            // The return value is ignored; only the out value decides what happens
                            // next.
                            this.registrationList.requestRegistrations.TryGetValue(contextedRoutingKey, out oldHandler);

                            // A key that maps to null counts as free, the same as a missing key.
                            // The rollback below leaves such null entries after a failed server
                            // call, and this test is what lets the same key be registered again
                            // afterwards.
                            if (oldHandler != null)
                            {
                                // Thrown inside the try, so it goes through the catch below before
                                // it reaches the caller.
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The wrapper turns the typed handler into the common IRequest
                            // signature the table holds. The cast throws InvalidCastException if
                            // anything other than a TaskCommandExecuteRequest reaches it.
                            // newHandler is not checked for null, so a null handler fails only
                            // when the wrapper is called.
                            this.registrationList.requestRegistrations[contextedRoutingKey] =
                                (request, metadata) => newHandler((TaskCommandExecuteRequest)request, metadata);
                        }

                        // Runs after registrationLock is released, so a slow or failing server
                        // call does not hold up other registrations. The handler is already stored
                        // when this runs, and if the call throws, the catch below undoes the
                        // store. The last argument is a literal that differs in each method here
                        // and is passed as given.
                        this.sendHelper.ServerRegister(new RegisterRequest(contextedRoutingKey.Opcode, contextedRoutingKey.Subcode, contextedRoutingKey.ContextKey, -1332813179));
                    }
                    catch
                    {
                        // This catch also runs for the duplicate exception thrown inside the lock.
                        // In that case oldHandler holds the existing handler, so writing it back
                        // leaves that registration as it was. When ServerRegister fails instead,
                        // oldHandler is null, so the key stays in the table mapped to null rather
                        // than being removed.
                        lock (this.registrationList.registrationLock)
                        {
                            // Done under the same lock as the store, so it cannot run in the
                            // middle of another registration's check and store.
                            this.registrationList.requestRegistrations[contextedRoutingKey] = oldHandler;
                        }

                        // A bare throw passes the original exception and its stack trace to the
                        // caller, whether it came from the duplicate check or from ServerRegister.
                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for an <c>SmcObjectFileListRequest</c> request, which will
                /// be sent by a node with axis number <paramref name="contextKey"/> if
                /// the command has an associated context key.
                /// </summary>
                /// <remarks>
                /// <para>
                /// This request should be handled with <paramref name="newHandler"/>
                /// that accepts a <c>ObjectFileListRequest</c> and <c>RequestMetadata</c> and
                /// returns a <c>ObjectFileListResponse</c>.
                ///
                /// A <c>ObjectFileListRequest</c> is derived from the base class <see cref="IRequest"/>.
                /// For more information about this request class, see the help for <c>ObjectFileListRequest</c>.
                ///
                /// A <c>ObjectFileListResponse</c> is derived from the base class <see cref="IResponse"/>.
                /// For more information about this response class, see the help for <c>ObjectFileListResponse</c>.
                ///
                /// See the <c>RequestMetadata</c> class help for more information about request metadata.
                /// </para>
                ///
                /// <para>
                /// Example:
                /// <code>
                ///     // Handle a request that takes in the request and its metadata and returns a response.
                ///     helper.SmcObjectFileList((request, metadata) =>
                ///     {
                ///         // Run an important operation with the request.
                ///
                ///         // Return the response.
                ///         return new ObjectFileListResponse();
                ///     },
                ///     0);
                /// </code>
                /// </para>
                /// </remarks>
                /// <param name="newHandler">A method that takes in a <c>ObjectFileListRequest</c> and returns a <c>ObjectFileListResponse</c>.</param>
                /// <param name="contextKey">The node number to accept the request from.</param>
                /// <exception cref="RequestRegistrationInternalErrorException">The request has already been registered.</exception>
                public void SmcObjectFileList(Func<ObjectFileListRequest, RequestMetadata, ObjectFileListResponse> newHandler, int contextKey)
                {
                    // Same scheme as SmcTaskCommandExecute, keyed by the ObjectFileList subcode
                    // and node number; a second registration for the same node throws.
                    var contextedRoutingKey = new RoutingKey(3, (int)SmcSubcode.ObjectFileList, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(contextedRoutingKey, out oldHandler);

                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The cast throws InvalidCastException if a request that is not an
                            // ObjectFileListRequest is dispatched to this key.
                            this.registrationList.requestRegistrations[contextedRoutingKey] =
                                (request, metadata) => newHandler((ObjectFileListRequest)request, metadata);
                        }

                        // Called outside the lock, after the handler is stored. A failure here is
                        // undone by the catch below.
                        this.sendHelper.ServerRegister(new RegisterRequest(contextedRoutingKey.Opcode, contextedRoutingKey.Subcode, contextedRoutingKey.ContextKey, -1004127943));
                    }
                    catch
                    {
                        // After a duplicate, this writes the existing handler back unchanged.
                        // After a server failure, it leaves a null entry that a later call can
                        // replace.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[contextedRoutingKey] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for an <c>SmcObjectFileAddBreakpointRequest</c> request, which will
                /// be sent by a node with axis number <paramref name="contextKey"/> if
                /// the command has an associated context key.
                /// </summary>
                /// <remarks>
                /// <para>
                /// This request should be handled with <paramref name="newHandler"/>
                /// that accepts a <c>ObjectFileAddBreakpointRequest</c> and <c>RequestMetadata</c> and
                /// returns a <c>ObjectFileAddBreakpointResponse</c>.
                ///
                /// A <c>ObjectFileAddBreakpointRequest</c> is derived from the base class <see cref="IRequest"/>.
                /// For more information about this request class, see the help for <c>ObjectFileAddBreakpointRequest</c>.
                ///
                /// A <c>ObjectFileAddBreakpointResponse</c> is derived from the base class <see cref="IResponse"/>.
                /// For more information about this response class, see the help for <c>ObjectFileAddBreakpointResponse</c>.
                ///
                /// See the <c>RequestMetadata</c> class help for more information about request metadata.
                /// </para>
                ///
                /// <para>
                /// Example:
                /// <code>
                ///     // Handle a request that takes in the request and its metadata and returns a response.
                ///     helper.SmcObjectFileAddBreakpoint((request, metadata) =>
                ///     {
                ///         // Run an important operation with the request.
                ///
                ///         // Return the response.
                ///         return new ObjectFileAddBreakpointResponse();
                ///     },
                ///     0);
                /// </code>
                /// </para>
                /// </remarks>
                /// <param name="newHandler">A method that takes in a <c>ObjectFileAddBreakpointRequest</c> and returns a <c>ObjectFileAddBreakpointResponse</c>.</param>
                /// <param name="contextKey">The node number to accept the request from.</param>
                /// <exception cref="RequestRegistrationInternalErrorException">The request has already been registered.</exception>
                public void SmcObjectFileAddBreakpoint(Func<ObjectFileAddBreakpointRequest, RequestMetadata, ObjectFileAddBreakpointResponse> newHandler, int contextKey)
                {
                    // Keyed by the ObjectFileAddBreakpoint subcode and node number, with the same
                    // opcode 3 as the other methods here.
                    var contextedRoutingKey = new RoutingKey(3, (int)SmcSubcode.ObjectFileAddBreakpoint, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(contextedRoutingKey, out oldHandler);

                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // Only an ObjectFileAddBreakpointRequest can pass this cast; any other
                            // request type under this key throws InvalidCastException.
                            this.registrationList.requestRegistrations[contextedRoutingKey] =
                                (request, metadata) => newHandler((ObjectFileAddBreakpointRequest)request, metadata);
                        }

                        // The server is told only after the local store succeeds, so a duplicate
                        // never reaches the server.
                        this.sendHelper.ServerRegister(new RegisterRequest(contextedRoutingKey.Opcode, contextedRoutingKey.Subcode, contextedRoutingKey.ContextKey, -1086797522));
                    }
                    catch
                    {
                        // Restores the state read under the lock: the existing handler after a
                        // duplicate, or null after a server failure.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[contextedRoutingKey] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for an <c>SmcObjectFileDeleteBreakpointRequest</c> request, which will
                /// be sent by a node with axis number <paramref name="contextKey"/> if
                /// the command has an associated context key.
                /// </summary>
                /// <remarks>
                /// <para>
                /// This request should be handled with <paramref name="newHandler"/>
                /// that accepts a <c>ObjectFileDeleteBreakpointRequest</c> and <c>RequestMetadata</c> and
                /// returns a <c>ObjectFileDeleteBreakpointResponse</c>.
                ///
                /// A <c>ObjectFileDeleteBreakpointRequest</c> is derived from the base class <see cref="IRequest"/>.
                /// For more information about this request class, see the help for <c>ObjectFileDeleteBreakpointRequest</c>.
                ///
                /// A <c>ObjectFileDeleteBreakpointResponse</c> is derived from the base class <see cref="IResponse"/>.
                /// For more information about this response class, see the help for <c>ObjectFileDeleteBreakpointResponse</c>.
                ///
                /// See the <c>RequestMetadata</c> class help for more information about request metadata.
                /// </para>
                ///
                /// <para>
                /// Example:
                /// <code>
                ///     // Handle a request that takes in the request and its metadata and returns a response.
                ///     helper.SmcObjectFileDeleteBreakpoint((request, metadata) =>
                ///     {
                ///         // Run an important operation with the request.
                ///
                ///         // Return the response.
                ///         return new ObjectFileDeleteBreakpointResponse();
                ///     },
                ///     0);
                /// </code>
                /// </para>
                /// </remarks>
                /// <param name="newHandler">A method that takes in a <c>ObjectFileDeleteBreakpointRequest</c> and returns a <c>ObjectFileDeleteBreakpointResponse</c>.</param>
                /// <param name="contextKey">The node number to accept the request from.</param>
                /// <exception cref="RequestRegistrationInternalErrorException">The request has already been registered.</exception>
                public void SmcObjectFileDeleteBreakpoint(Func<ObjectFileDeleteBreakpointRequest, RequestMetadata, ObjectFileDeleteBreakpointResponse> newHandler, int contextKey)
                {
                    // Keyed by the ObjectFileDeleteBreakpoint subcode and node number. This key is
                    // separate from the add and delete-all breakpoint keys, so each needs its own
                    // registration.
                    var contextedRoutingKey = new RoutingKey(3, (int)SmcSubcode.ObjectFileDeleteBreakpoint, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(contextedRoutingKey, out oldHandler);

                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The cast requires an ObjectFileDeleteBreakpointRequest; the typed
                            // response widens to IResponse without a cast.
                            this.registrationList.requestRegistrations[contextedRoutingKey] =
                                (request, metadata) => newHandler((ObjectFileDeleteBreakpointRequest)request, metadata);
                        }

                        // Runs outside registrationLock, so other registrations can go ahead while
                        // this call is in progress.
                        this.sendHelper.ServerRegister(new RegisterRequest(contextedRoutingKey.Opcode, contextedRoutingKey.Subcode, contextedRoutingKey.ContextKey, -1326759233));
                    }
                    catch
                    {
                        // A null written back here leaves the key free for a later attempt,
                        // because the check above treats null as unregistered.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[contextedRoutingKey] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for an <c>SmcTaskStepRequest</c> request, which will
                /// be sent by a node with axis number <paramref name="contextKey"/> if
                /// the command has an associated context key.
                /// </summary>
                /// <remarks>
                /// <para>
                /// This request should be handled with <paramref name="newHandler"/>
                /// that accepts a <c>TaskStepRequest</c> and <c>RequestMetadata</c> and
                /// returns a <c>TaskStepResponse</c>.
                ///
                /// A <c>TaskStepRequest</c> is derived from the base class <see cref="IRequest"/>.
                /// For more information about this request class, see the help for <c>TaskStepRequest</c>.
                ///
                /// A <c>TaskStepResponse</c> is derived from the base class <see cref="IResponse"/>.
                /// For more information about this response class, see the help for <c>TaskStepResponse</c>.
                ///
                /// See the <c>RequestMetadata</c> class help for more information about request metadata.
                /// </para>
                ///
                /// <para>
                /// Example:
                /// <code>
                ///     // Handle a request that takes in the request and its metadata and returns a response.
                ///     helper.SmcTaskStep((request, metadata) =>
                ///     {
                ///         // Run an important operation with the request.
                ///
                ///         // Return the response.
                ///         return new TaskStepResponse();
                ///     },
                ///     0);
                /// </code>
                /// </para>
                /// </remarks>
                /// <param name="newHandler">A method that takes in a <c>TaskStepRequest</c> and returns a <c>TaskStepResponse</c>.</param>
                /// <param name="contextKey">The node number to accept the request from.</param>
                /// <exception cref="RequestRegistrationInternalErrorException">The request has already been registered.</exception>
                public void SmcTaskStep(Func<TaskStepRequest, RequestMetadata, TaskStepResponse> newHandler, int contextKey)
                {
                    // Keyed by the TaskStep subcode and node number; a handler for node 0 does not
                    // receive requests keyed to any other node.
                    var contextedRoutingKey = new RoutingKey(3, (int)SmcSubcode.TaskStep, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(contextedRoutingKey, out oldHandler);

                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // A request of any type other than TaskStepRequest under this key
                            // makes the cast throw InvalidCastException.
                            this.registrationList.requestRegistrations[contextedRoutingKey] =
                                (request, metadata) => newHandler((TaskStepRequest)request, metadata);
                        }

                        // If this throws, the handler stored above is replaced with null before
                        // the exception is rethrown.
                        this.sendHelper.ServerRegister(new RegisterRequest(contextedRoutingKey.Opcode, contextedRoutingKey.Subcode, contextedRoutingKey.ContextKey, 683928046));
                    }
                    catch
                    {
                        // Rollback under the same lock as the store, so it cannot interleave with
                        // another thread's duplicate check for this key.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[contextedRoutingKey] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for an <c>SmcObjectFileListBreakpointsRequest</c> request, which will
                /// be sent by a node with axis number <paramref name="contextKey"/> if
                /// the command has an associated context key.
                /// </summary>
                /// <remarks>
                /// <para>
                /// This request should be handled with <paramref name="newHandler"/>
                /// that accepts a <c>ObjectFileListBreakpointsRequest</c> and <c>RequestMetadata</c> and
                /// returns a <c>ObjectFileListBreakpointsResponse</c>.
                ///
                /// A <c>ObjectFileListBreakpointsRequest</c> is derived from the base class <see cref="IRequest"/>.
                /// For more information about this request class, see the help for <c>ObjectFileListBreakpointsRequest</c>.
                ///
                /// A <c>ObjectFileListBreakpointsResponse</c> is derived from the base class <see cref="IResponse"/>.
                /// For more information about this response class, see the help for <c>ObjectFileListBreakpointsResponse</c>.
                ///
                /// See the <c>RequestMetadata</c> class help for more information about request metadata.
                /// </para>
                ///
                /// <para>
                /// Example:
                /// <code>
                ///     // Handle a request that takes in the request and its metadata and returns a response.
                ///     helper.SmcObjectFileListBreakpoints((request, metadata) =>
                ///     {
                ///         // Run an important operation with the request.
                ///
                ///         // Return the response.
                ///         return new ObjectFileListBreakpointsResponse();
                ///     },
                ///     0);
                /// </code>
                /// </para>
                /// </remarks>
                /// <param name="newHandler">A method that takes in a <c>ObjectFileListBreakpointsRequest</c> and returns a <c>ObjectFileListBreakpointsResponse</c>.</param>
                /// <param name="contextKey">The node number to accept the request from.</param>
                /// <exception cref="RequestRegistrationInternalErrorException">The request has already been registered.</exception>
                public void SmcObjectFileListBreakpoints(Func<ObjectFileListBreakpointsRequest, RequestMetadata, ObjectFileListBreakpointsResponse> newHandler, int contextKey)
                {
                    // Keyed by the ObjectFileListBreakpoints subcode and node number, with the
                    // same lock, duplicate and rollback rules as SmcTaskCommandExecute.
                    var contextedRoutingKey = new RoutingKey(3, (int)SmcSubcode.ObjectFileListBreakpoints, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(contextedRoutingKey, out oldHandler);

                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The cast requires an ObjectFileListBreakpointsRequest; any other
                            // type throws InvalidCastException.
                            this.registrationList.requestRegistrations[contextedRoutingKey] =
                                (request, metadata) => newHandler((ObjectFileListBreakpointsRequest)request, metadata);
                        }

                        // Key parts are read back from contextedRoutingKey, so the server
                        // registration always matches the key stored locally.
                        this.sendHelper.ServerRegister(new RegisterRequest(contextedRoutingKey.Opcode, contextedRoutingKey.Subcode, contextedRoutingKey.ContextKey, -345625520));
                    }
                    catch
                    {
                        // Also runs for the duplicate exception, where it writes the existing
                        // handler back unchanged.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[contextedRoutingKey] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for an <c>SmcTestBandwidthRequest</c> request, which will
                /// be sent by a node with axis number <paramref name="contextKey"/> if
                /// the command has an associated context key.
                /// </summary>
                /// <remarks>
                /// <para>
                /// This request should be handled with <paramref name="newHandler"/>
                /// that accepts a <c>TestBandwidthRequest</c> and <c>RequestMetadata</c> and
                /// returns a <c>TestBandwidthResponse</c>.
                ///
                /// A <c>TestBandwidthRequest</c> is derived from the base class <see cref="IRequest"/>.
                /// For more information about this request class, see the help for <c>TestBandwidthRequest</c>.
                ///
                /// A <c>TestBandwidthResponse</c> is derived from the base class <see cref="IResponse"/>.
                /// For more information about this response class, see the help for <c>TestBandwidthResponse</c>.
                ///
                /// See the <c>RequestMetadata</c> class help for more information about request metadata.
                /// </para>
                ///
                /// <para>
                /// Example:
                /// <code>
                ///     // Handle a request that takes in the request and its metadata and returns a response.
                ///     helper.SmcTestBandwidth((request, metadata) =>
                ///     {
                ///         // Run an important operation with the request.
                ///
                ///         // Return the response.
                ///         return new TestBandwidthResponse();
                ///     },
                ///     0);
                /// </code>
                /// </para>
                /// </remarks>
                /// <param name="newHandler">A method that takes in a <c>TestBandwidthRequest</c> and returns a <c>TestBandwidthResponse</c>.</param>
                /// <param name="contextKey">The node number to accept the request from.</param>
                /// <exception cref="RequestRegistrationInternalErrorException">The request has already been registered.</exception>
                public void SmcTestBandwidth(Func<TestBandwidthRequest, RequestMetadata, TestBandwidthResponse> newHandler, int contextKey)
                {
                    // Keyed by the TestBandwidth subcode and node number; registering it twice for
                    // one node throws a duplicate registration error.
                    var contextedRoutingKey = new RoutingKey(3, (int)SmcSubcode.TestBandwidth, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(contextedRoutingKey, out oldHandler);

                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // Only a TestBandwidthRequest passes this cast; the handler itself is
                            // captured and runs only when a request is dispatched.
                            this.registrationList.requestRegistrations[contextedRoutingKey] =
                                (request, metadata) => newHandler((TestBandwidthRequest)request, metadata);
                        }

                        // Called without holding registrationLock; a failure is rolled back by the
                        // catch below.
                        this.sendHelper.ServerRegister(new RegisterRequest(contextedRoutingKey.Opcode, contextedRoutingKey.Subcode, contextedRoutingKey.ContextKey, -721059627));
                    }
                    catch
                    {
                        // Leaves a null entry after a server failure, which the duplicate check
                        // accepts on a retry.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[contextedRoutingKey] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for an <c>SmcStatusGetSmcDebugDataRequest</c> request, which will
                /// be sent by a node with axis number <paramref name="contextKey"/> if
                /// the command has an associated context key.
                /// </summary>
                /// <remarks>
                /// <para>
                /// This request should be handled with <paramref name="newHandler"/>
                /// that accepts a <c>StatusGetSmcDebugDataRequest</c> and <c>RequestMetadata</c> and
                /// returns a <c>StatusGetSmcDebugDataResponse</c>.
                ///
                /// A <c>StatusGetSmcDebugDataRequest</c> is derived from the base class <see cref="IRequest"/>.
                /// For more information about this request class, see the help for <c>StatusGetSmcDebugDataRequest</c>.
                ///
                /// A <c>StatusGetSmcDebugDataResponse</c> is derived from the base class <see cref="IResponse"/>.
                /// For more information about this response class, see the help for <c>StatusGetSmcDebugDataResponse</c>.
                ///
                /// See the <c>RequestMetadata</c> class help for more information about request metadata.
                /// </para>
                ///
                /// <para>
                /// Example:
                /// <code>
                ///     // Handle a request that takes in the request and its metadata and returns a response.
                ///     helper.SmcStatusGetSmcDebugData((request, metadata) =>
                ///     {
                ///         // Run an important operation with the request.
                ///
                ///         // Return the response.
                ///         return new StatusGetSmcDebugDataResponse();
                ///     },
                ///     0);
                /// </code>
                /// </para>
                /// </remarks>
                /// <param name="newHandler">A method that takes in a <c>StatusGetSmcDebugDataRequest</c> and returns a <c>StatusGetSmcDebugDataResponse</c>.</param>
                /// <param name="contextKey">The node number to accept the request from.</param>
                /// <exception cref="RequestRegistrationInternalErrorException">The request has already been registered.</exception>
                public void SmcStatusGetSmcDebugData(Func<StatusGetSmcDebugDataRequest, RequestMetadata, StatusGetSmcDebugDataResponse> newHandler, int contextKey)
                {
                    // Keyed by the StatusGetSmcDebugData subcode and node number, with opcode 3
                    // like every other method in this file.
                    var contextedRoutingKey = new RoutingKey(3, (int)SmcSubcode.StatusGetSmcDebugData, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(contextedRoutingKey, out oldHandler);

                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The cast requires a StatusGetSmcDebugDataRequest; anything else
                            // under this key throws InvalidCastException.
                            this.registrationList.requestRegistrations[contextedRoutingKey] =
                                (request, metadata) => newHandler((StatusGetSmcDebugDataRequest)request, metadata);
                        }

                        // The local store comes first and the server call second, so a duplicate
                        // is rejected before any server traffic.
                        this.sendHelper.ServerRegister(new RegisterRequest(contextedRoutingKey.Opcode, contextedRoutingKey.Subcode, contextedRoutingKey.ContextKey, -1679595689));
                    }
                    catch
                    {
                        // Restores the existing handler after a duplicate, or null after a server
                        // failure, and then the exception is rethrown.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[contextedRoutingKey] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for an <c>SmcInfoGetStopwatchesRequest</c> request, which will
                /// be sent by a node with axis number <paramref name="contextKey"/> if
                /// the command has an associated context key.
                /// </summary>
                /// <remarks>
                /// <para>
                /// This request should be handled with <paramref name="newHandler"/>
                /// that accepts a <c>InfoGetStopwatchesRequest</c> and <c>RequestMetadata</c> and
                /// returns a <c>InfoGetStopwatchesResponse</c>.
                ///
                /// A <c>InfoGetStopwatchesRequest</c> is derived from the base class <see cref="IRequest"/>.
                /// For more information about this request class, see the help for <c>InfoGetStopwatchesRequest</c>.
                ///
                /// A <c>InfoGetStopwatchesResponse</c> is derived from the base class <see cref="IResponse"/>.
                /// For more information about this response class, see the help for <c>InfoGetStopwatchesResponse</c>.
                ///
                /// See the <c>RequestMetadata</c> class help for more information about request metadata.
                /// </para>
                ///
                /// <para>
                /// Example:
                /// <code>
                ///     // Handle a request that takes in the request and its metadata and returns a response.
                ///     helper.SmcInfoGetStopwatches((request, metadata) =>
                ///     {
                ///         // Run an important operation with the request.
                ///
                ///         // Return the response.
                ///         return new InfoGetStopwatchesResponse();
                ///     },
                ///     0);
                /// </code>
                /// </para>
                /// </remarks>
                /// <param name="newHandler">A method that takes in a <c>InfoGetStopwatchesRequest</c> and returns a <c>InfoGetStopwatchesResponse</c>.</param>
                /// <param name="contextKey">The node number to accept the request from.</param>
                /// <exception cref="RequestRegistrationInternalErrorException">The request has already been registered.</exception>
                public void SmcInfoGetStopwatches(Func<InfoGetStopwatchesRequest, RequestMetadata, InfoGetStopwatchesResponse> newHandler, int contextKey)
                {
                    // Keyed by the InfoGetStopwatches subcode and node number; each node needs its
                    // own call.
                    var contextedRoutingKey = new RoutingKey(3, (int)SmcSubcode.InfoGetStopwatches, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(contextedRoutingKey, out oldHandler);

                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The cast requires an InfoGetStopwatchesRequest; the typed response
                            // is returned as IResponse.
                            this.registrationList.requestRegistrations[contextedRoutingKey] =
                                (request, metadata) => newHandler((InfoGetStopwatchesRequest)request, metadata);
                        }

                        // Runs after the lock is released; if it throws, the store above is
                        // undone.
                        this.sendHelper.ServerRegister(new RegisterRequest(contextedRoutingKey.Opcode, contextedRoutingKey.Subcode, contextedRoutingKey.ContextKey, 586903275));
                    }
                    catch
                    {
                        // Written under registrationLock so the rollback cannot cut into another
                        // registration of the same key.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[contextedRoutingKey] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for an <c>SmcInfoResetRequest</c> request, which will
                /// be sent by a node with axis number <paramref name="contextKey"/> if
                /// the command has an associated context key.
                /// </summary>
                /// <remarks>
                /// <para>
                /// This request should be handled with <paramref name="newHandler"/>
                /// that accepts a <c>InfoResetRequest</c> and <c>RequestMetadata</c> and
                /// returns a <c>InfoResetResponse</c>.
                ///
                /// A <c>InfoResetRequest</c> is derived from the base class <see cref="IRequest"/>.
                /// For more information about this request class, see the help for <c>InfoResetRequest</c>.
                ///
                /// A <c>InfoResetResponse</c> is derived from the base class <see cref="IResponse"/>.
                /// For more information about this response class, see the help for <c>InfoResetResponse</c>.
                ///
                /// See the <c>RequestMetadata</c> class help for more information about request metadata.
                /// </para>
                ///
                /// <para>
                /// Example:
                /// <code>
                ///     // Handle a request that takes in the request and its metadata and returns a response.
                ///     helper.SmcInfoReset((request, metadata) =>
                ///     {
                ///         // Run an important operation with the request.
                ///
                ///         // Return the response.
                ///         return new InfoResetResponse();
                ///     },
                ///     0);
                /// </code>
                /// </para>
                /// </remarks>
                /// <param name="newHandler">A method that takes in a <c>InfoResetRequest</c> and returns a <c>InfoResetResponse</c>.</param>
                /// <param name="contextKey">The node number to accept the request from.</param>
                /// <exception cref="RequestRegistrationInternalErrorException">The request has already been registered.</exception>
                public void SmcInfoReset(Func<InfoResetRequest, RequestMetadata, InfoResetResponse> newHandler, int contextKey)
                {
                    // Keyed by the InfoReset subcode and node number, using the same check, store,
                    // announce and rollback order as the methods above.
                    var contextedRoutingKey = new RoutingKey(3, (int)SmcSubcode.InfoReset, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(contextedRoutingKey, out oldHandler);

                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // Only an InfoResetRequest passes this cast; another request type
                            // under this key throws InvalidCastException.
                            this.registrationList.requestRegistrations[contextedRoutingKey] =
                                (request, metadata) => newHandler((InfoResetRequest)request, metadata);
                        }

                        // The key parts come from contextedRoutingKey, so the server sees the same
                        // opcode, subcode and node as the table.
                        this.sendHelper.ServerRegister(new RegisterRequest(contextedRoutingKey.Opcode, contextedRoutingKey.Subcode, contextedRoutingKey.ContextKey, -688242530));
                    }
                    catch
                    {
                        // A null written back here frees the key for a later registration.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[contextedRoutingKey] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for an <c>SmcObjectFileGetMemoryRequest</c> request, which will
                /// be sent by a node with axis number <paramref name="contextKey"/> if
                /// the command has an associated context key.
                /// </summary>
                /// <remarks>
                /// <para>
                /// This request should be handled with <paramref name="newHandler"/>
                /// that accepts a <c>ObjectFileGetMemoryRequest</c> and <c>RequestMetadata</c> and
                /// returns a <c>ObjectFileGetMemoryResponse</c>.
                ///
                /// A <c>ObjectFileGetMemoryRequest</c> is derived from the base class <see cref="IRequest"/>.
                /// For more information about this request class, see the help for <c>ObjectFileGetMemoryRequest</c>.
                ///
                /// A <c>ObjectFileGetMemoryResponse</c> is derived from the base class <see cref="IResponse"/>.
                /// For more information about this response class, see the help for <c>ObjectFileGetMemoryResponse</c>.
                ///
                /// See the <c>RequestMetadata</c> class help for more information about request metadata.
                /// </para>
                ///
                /// <para>
                /// Example:
                /// <code>
                ///     // Handle a request that takes in the request and its metadata and returns a response.
                ///     helper.SmcObjectFileGetMemory((request, metadata) =>
                ///     {
                ///         // Run an important operation with the request.
                ///
                ///         // Return the response.
                ///         return new ObjectFileGetMemoryResponse();
                ///     },
                ///     0);
                /// </code>
                /// </para>
                /// </remarks>
                /// <param name="newHandler">A method that takes in a <c>ObjectFileGetMemoryRequest</c> and returns a <c>ObjectFileGetMemoryResponse</c>.</param>
                /// <param name="contextKey">The node number to accept the request from.</param>
                /// <exception cref="RequestRegistrationInternalErrorException">The request has already been registered.</exception>
                public void SmcObjectFileGetMemory(Func<ObjectFileGetMemoryRequest, RequestMetadata, ObjectFileGetMemoryResponse> newHandler, int contextKey)
                {
                    // Keyed by the ObjectFileGetMemory subcode and node number; a second
                    // registration for the same node throws.
                    var contextedRoutingKey = new RoutingKey(3, (int)SmcSubcode.ObjectFileGetMemory, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(contextedRoutingKey, out oldHandler);

                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The cast requires an ObjectFileGetMemoryRequest; any other type
                            // throws InvalidCastException when dispatched.
                            this.registrationList.requestRegistrations[contextedRoutingKey] =
                                (request, metadata) => newHandler((ObjectFileGetMemoryRequest)request, metadata);
                        }

                        // Called outside registrationLock after the handler is stored, and undone
                        // by the catch if it fails.
                        this.sendHelper.ServerRegister(new RegisterRequest(contextedRoutingKey.Opcode, contextedRoutingKey.Subcode, contextedRoutingKey.ContextKey, -1228625068));
                    }
                    catch
                    {
                        // Also reached by the duplicate exception, where the existing handler is
                        // written back as it was.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[contextedRoutingKey] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for an <c>SmcObjectFileDeleteAllBreakpointsRequest</c> request, which will
                /// be sent by a node with axis number <paramref name="contextKey"/> if
                /// the command has an associated context key.
                /// </summary>
                /// <remarks>
                /// <para>
                /// This request should be handled with <paramref name="newHandler"/>
                /// that accepts a <c>ObjectFileDeleteAllBreakpointsRequest</c> and <c>RequestMetadata</c> and
                /// returns a <c>ObjectFileDeleteAllBreakpointsResponse</c>.
                ///
                /// A <c>ObjectFileDeleteAllBreakpointsRequest</c> is derived from the base class <see cref="IRequest"/>.
                /// For more information about this request class, see the help for <c>ObjectFileDeleteAllBreakpointsRequest</c>.
                ///
                /// A <c>ObjectFileDeleteAllBreakpointsResponse</c> is derived from the base class <see cref="IResponse"/>.
                /// For more information about this response class, see the help for <c>ObjectFileDeleteAllBreakpointsResponse</c>.
                ///
                /// See the <c>RequestMetadata</c> class help for more information about request metadata.
                /// </para>
                ///
                /// <para>
                /// Example:
                /// <code>
                ///     // Handle a request that takes in the request and its metadata and returns a response.
                ///     helper.SmcObjectFileDeleteAllBreakpoints((request, metadata) =>
                ///     {
                ///         // Run an important operation with the request.
                ///
                ///         // Return the response.
                ///         return new ObjectFileDeleteAllBreakpointsResponse();
                ///     },
                ///     0);
                /// </code>
                /// </para>
                /// </remarks>
                /// <param name="newHandler">A method that takes in a <c>ObjectFileDeleteAllBreakpointsRequest</c> and returns a <c>ObjectFileDeleteAllBreakpointsResponse</c>.</param>
                /// <param name="contextKey">The node number to accept the request from.</param>
                /// <exception cref="RequestRegistrationInternalErrorException">The request has already been registered.</exception>
                public void SmcObjectFileDeleteAllBreakpoints(Func<ObjectFileDeleteAllBreakpointsRequest, RequestMetadata, ObjectFileDeleteAllBreakpointsResponse> newHandler, int contextKey)
                {
                    // Keyed by the ObjectFileDeleteAllBreakpoints subcode and node number. This is
                    // separate from the TaskDeleteAllBreakpoints key, which uses a different
                    // subcode.
                    var contextedRoutingKey = new RoutingKey(3, (int)SmcSubcode.ObjectFileDeleteAllBreakpoints, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(contextedRoutingKey, out oldHandler);

                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // Only an ObjectFileDeleteAllBreakpointsRequest passes this cast.
                            this.registrationList.requestRegistrations[contextedRoutingKey] =
                                (request, metadata) => newHandler((ObjectFileDeleteAllBreakpointsRequest)request, metadata);
                        }

                        // The server call happens only after the duplicate check has passed and
                        // the handler is stored.
                        this.sendHelper.ServerRegister(new RegisterRequest(contextedRoutingKey.Opcode, contextedRoutingKey.Subcode, contextedRoutingKey.ContextKey, 1004866643));
                    }
                    catch
                    {
                        // Restores the value read under the lock, which is null whenever this
                        // follows a server failure.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[contextedRoutingKey] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for an <c>SmcTaskDeleteAllBreakpointsRequest</c> request, which will
                /// be sent by a node with axis number <paramref name="contextKey"/> if
                /// the command has an associated context key.
                /// </summary>
                /// <remarks>
                /// <para>
                /// This request should be handled with <paramref name="newHandler"/>
                /// that accepts a <c>TaskDeleteAllBreakpointsRequest</c> and <c>RequestMetadata</c> and
                /// returns a <c>TaskDeleteAllBreakpointsResponse</c>.
                ///
                /// A <c>TaskDeleteAllBreakpointsRequest</c> is derived from the base class <see cref="IRequest"/>.
                /// For more information about this request class, see the help for <c>TaskDeleteAllBreakpointsRequest</c>.
                ///
                /// A <c>TaskDeleteAllBreakpointsResponse</c> is derived from the base class <see cref="IResponse"/>.
                /// For more information about this response class, see the help for <c>TaskDeleteAllBreakpointsResponse</c>.
                ///
                /// See the <c>RequestMetadata</c> class help for more information about request metadata.
                /// </para>
                ///
                /// <para>
                /// Example:
                /// <code>
                ///     // Handle a request that takes in the request and its metadata and returns a response.
                ///     helper.SmcTaskDeleteAllBreakpoints((request, metadata) =>
                ///     {
                ///         // Run an important operation with the request.
                ///
                ///         // Return the response.
                ///         return new TaskDeleteAllBreakpointsResponse();
                ///     },
                ///     0);
                /// </code>
                /// </para>
                /// </remarks>
                /// <param name="newHandler">A method that takes in a <c>TaskDeleteAllBreakpointsRequest</c> and returns a <c>TaskDeleteAllBreakpointsResponse</c>.</param>
                /// <param name="contextKey">The node number to accept the request from.</param>
                /// <exception cref="RequestRegistrationInternalErrorException">The request has already been registered.</exception>
                public void SmcTaskDeleteAllBreakpoints(Func<TaskDeleteAllBreakpointsRequest, RequestMetadata, TaskDeleteAllBreakpointsResponse> newHandler, int contextKey)
                {
                    // Keyed by the TaskDeleteAllBreakpoints subcode and node number. This is
                    // distinct from the ObjectFileDeleteAllBreakpoints key, so both can be
                    // registered for the same node.
                    var contextedRoutingKey = new RoutingKey(3, (int)SmcSubcode.TaskDeleteAllBreakpoints, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(contextedRoutingKey, out oldHandler);

                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The cast requires a TaskDeleteAllBreakpointsRequest; any other type
                            // throws InvalidCastException.
                            this.registrationList.requestRegistrations[contextedRoutingKey] =
                                (request, metadata) => newHandler((TaskDeleteAllBreakpointsRequest)request, metadata);
                        }

                        // Runs without holding registrationLock; a failure here leaves a null
                        // entry after the rollback.
                        this.sendHelper.ServerRegister(new RegisterRequest(contextedRoutingKey.Opcode, contextedRoutingKey.Subcode, contextedRoutingKey.ContextKey, 1913130210));
                    }
                    catch
                    {
                        // Written under the same lock as the duplicate check, so check and
                        // rollback cannot interleave.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[contextedRoutingKey] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for an <c>SmcTaskGetCallstackRequest</c> request, which will
                /// be sent by a node with axis number <paramref name="contextKey"/> if
                /// the command has an associated context key.
                /// </summary>
                /// <remarks>
                /// <para>
                /// This request should be handled with <paramref name="newHandler"/>
                /// that accepts a <c>TaskGetCallstackRequest</c> and <c>RequestMetadata</c> and
                /// returns a <c>TaskGetCallstackResponse</c>.
                ///
                /// A <c>TaskGetCallstackRequest</c> is derived from the base class <see cref="IRequest"/>.
                /// For more information about this request class, see the help for <c>TaskGetCallstackRequest</c>.
                ///
                /// A <c>TaskGetCallstackResponse</c> is derived from the base class <see cref="IResponse"/>.
                /// For more information about this response class, see the help for <c>TaskGetCallstackResponse</c>.
                ///
                /// See the <c>RequestMetadata</c> class help for more information about request metadata.
                /// </para>
                ///
                /// <para>
                /// Example:
                /// <code>
                ///     // Handle a request that takes in the request and its metadata and returns a response.
                ///     helper.SmcTaskGetCallstack((request, metadata) =>
                ///     {
                ///         // Run an important operation with the request.
                ///
                ///         // Return the response.
                ///         return new TaskGetCallstackResponse();
                ///     },
                ///     0);
                /// </code>
                /// </para>
                /// </remarks>
                /// <param name="newHandler">A method that takes in a <c>TaskGetCallstackRequest</c> and returns a <c>TaskGetCallstackResponse</c>.</param>
                /// <param name="contextKey">The node number to accept the request from.</param>
                /// <exception cref="RequestRegistrationInternalErrorException">The request has already been registered.</exception>
                public void SmcTaskGetCallstack(Func<TaskGetCallstackRequest, RequestMetadata, TaskGetCallstackResponse> newHandler, int contextKey)
                {
                    // Keyed by the TaskGetCallstack subcode and node number; registering twice for
                    // one node throws.
                    var contextedRoutingKey = new RoutingKey(3, (int)SmcSubcode.TaskGetCallstack, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(contextedRoutingKey, out oldHandler);

                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // Only a TaskGetCallstackRequest passes this cast; the typed response
                            // widens to IResponse.
                            this.registrationList.requestRegistrations[contextedRoutingKey] =
                                (request, metadata) => newHandler((TaskGetCallstackRequest)request, metadata);
                        }

                        // The handler is in the table before this call, and the catch removes it
                        // by writing null if the call throws.
                        this.sendHelper.ServerRegister(new RegisterRequest(contextedRoutingKey.Opcode, contextedRoutingKey.Subcode, contextedRoutingKey.ContextKey, -1423044334));
                    }
                    catch
                    {
                        // After a duplicate, this puts the existing handler back unchanged.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[contextedRoutingKey] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for an <c>SmcAsyncExecuteBlockCommandRequest</c> request, which will
                /// be sent by a node with axis number <paramref name="contextKey"/> if
                /// the command has an associated context key.
                /// </summary>
                /// <remarks>
                /// <para>
                /// This request should be handled with <paramref name="newHandler"/>
                /// that accepts a <c>AsyncExecuteBlockCommandRequest</c> and <c>RequestMetadata</c> and
                /// returns a <c>AsyncExecuteBlockCommandResponse</c>.
                ///
                /// A <c>AsyncExecuteBlockCommandRequest</c> is derived from the base class <see cref="IRequest"/>.
                /// For more information about this request class, see the help for <c>AsyncExecuteBlockCommandRequest</c>.
                ///
                /// A <c>AsyncExecuteBlockCommandResponse</c> is derived from the base class <see cref="IResponse"/>.
                /// For more information about this response class, see the help for <c>AsyncExecuteBlockCommandResponse</c>.
                ///
                /// See the <c>RequestMetadata</c> class help for more information about request metadata.
                /// </para>
                ///
                /// <para>
                /// Example:
                /// <code>
                ///     // Handle a request that takes in the request and its metadata and returns a response.
                ///     helper.SmcAsyncExecuteBlockCommand((request, metadata) =>
                ///     {
                ///         // Run an important operation with the request.
                ///
                ///         // Return the response.
                ///         return new AsyncExecuteBlockCommandResponse();
                ///     },
                ///     0);
                /// </code>
                /// </para>
                /// </remarks>
                /// <param name="newHandler">A method that takes in a <c>AsyncExecuteBlockCommandRequest</c> and returns a <c>AsyncExecuteBlockCommandResponse</c>.</param>
                /// <param name="contextKey">The node number to accept the request from.</param>
                /// <exception cref="RequestRegistrationInternalErrorException">The request has already been registered.</exception>
                public void SmcAsyncExecuteBlockCommand(Func<AsyncExecuteBlockCommandRequest, RequestMetadata, AsyncExecuteBlockCommandResponse> newHandler, int contextKey)
                {
                    // Keyed by the AsyncExecuteBlockCommand subcode and node number, with the same
                    // rules as SmcTaskCommandExecute.
                    var contextedRoutingKey = new RoutingKey(3, (int)SmcSubcode.AsyncExecuteBlockCommand, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(contextedRoutingKey, out oldHandler);

                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The cast requires an AsyncExecuteBlockCommandRequest; another type
                            // under this key throws InvalidCastException.
                            this.registrationList.requestRegistrations[contextedRoutingKey] =
                                (request, metadata) => newHandler((AsyncExecuteBlockCommandRequest)request, metadata);
                        }

                        // Runs after the lock is released, so other registrations are not blocked
                        // while it runs.
                        this.sendHelper.ServerRegister(new RegisterRequest(contextedRoutingKey.Opcode, contextedRoutingKey.Subcode, contextedRoutingKey.ContextKey, -117272839));
                    }
                    catch
                    {
                        // A null entry left here lets a later call register this key again.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[contextedRoutingKey] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for an <c>SmcAsyncSetNodeChannelsRequest</c> request, which will
                /// be sent by a node with axis number <paramref name="contextKey"/> if
                /// the command has an associated context key.
                /// </summary>
                /// <remarks>
                /// <para>
                /// This request should be handled with <paramref name="newHandler"/>
                /// that accepts a <c>AsyncSetNodeChannelsRequest</c> and <c>RequestMetadata</c> and
                /// returns a <c>AsyncSetNodeChannelsResponse</c>.
                ///
                /// A <c>AsyncSetNodeChannelsRequest</c> is derived from the base class <see cref="IRequest"/>.
                /// For more information about this request class, see the help for <c>AsyncSetNodeChannelsRequest</c>.
                ///
                /// A <c>AsyncSetNodeChannelsResponse</c> is derived from the base class <see cref="IResponse"/>.
                /// For more information about this response class, see the help for <c>AsyncSetNodeChannelsResponse</c>.
                ///
                /// See the <c>RequestMetadata</c> class help for more information about request metadata.
                /// </para>
                ///
                /// <para>
                /// Example:
                /// <code>
                ///     // Handle a request that takes in the request and its metadata and returns a response.
                ///     helper.SmcAsyncSetNodeChannels((request, metadata) =>
                ///     {
                ///         // Run an important operation with the request.
                ///
                ///         // Return the response.
                ///         return new AsyncSetNodeChannelsResponse();
                ///     },
                ///     0);
                /// </code>
                /// </para>
                /// </remarks>
                /// <param name="newHandler">A method that takes in a <c>AsyncSetNodeChannelsRequest</c> and returns a <c>AsyncSetNodeChannelsResponse</c>.</param>
                /// <param name="contextKey">The node number to accept the request from.</param>
                /// <exception cref="RequestRegistrationInternalErrorException">The request has already been registered.</exception>
                public void SmcAsyncSetNodeChannels(Func<AsyncSetNodeChannelsRequest, RequestMetadata, AsyncSetNodeChannelsResponse> newHandler, int contextKey)
                {
                    // Keyed by the AsyncSetNodeChannels subcode and node number; each node is
                    // registered separately.
                    var contextedRoutingKey = new RoutingKey(3, (int)SmcSubcode.AsyncSetNodeChannels, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(contextedRoutingKey, out oldHandler);

                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // Only an AsyncSetNodeChannelsRequest passes this cast.
                            this.registrationList.requestRegistrations[contextedRoutingKey] =
                                (request, metadata) => newHandler((AsyncSetNodeChannelsRequest)request, metadata);
                        }

                        // Key parts are read back from contextedRoutingKey so the server and the
                        // local table stay in agreement.
                        this.sendHelper.ServerRegister(new RegisterRequest(contextedRoutingKey.Opcode, contextedRoutingKey.Subcode, contextedRoutingKey.ContextKey, 187941471));
                    }
                    catch
                    {
                        // Restores the existing handler after a duplicate, or null after a server
                        // failure.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[contextedRoutingKey] = oldHandler;
                        }

                        throw;
                    }
                }

                /// <summary>
                /// Registers a handler for an <c>SmcAsyncBlinkDrivesRequest</c> request, which will
                /// be sent by a node with axis number <paramref name="contextKey"/> if
                /// the command has an associated context key.
                /// </summary>
                /// <remarks>
                /// <para>
                /// This request should be handled with <paramref name="newHandler"/>
                /// that accepts a <c>AsyncBlinkDrivesRequest</c> and <c>RequestMetadata</c> and
                /// returns a <c>AsyncBlinkDrivesResponse</c>.
                ///
                /// A <c>AsyncBlinkDrivesRequest</c> is derived from the base class <see cref="IRequest"/>.
                /// For more information about this request class, see the help for <c>AsyncBlinkDrivesRequest</c>.
                ///
                /// A <c>AsyncBlinkDrivesResponse</c> is derived from the base class <see cref="IResponse"/>.
                /// For more information about this response class, see the help for <c>AsyncBlinkDrivesResponse</c>.
                ///
                /// See the <c>RequestMetadata</c> class help for more information about request metadata.
                /// </para>
                ///
                /// <para>
                /// Example:
                /// <code>
                ///     // Handle a request that takes in the request and its metadata and returns a response.
                ///     helper.SmcAsyncBlinkDrives((request, metadata) =>
                ///     {
                ///         // Run an important operation with the request.
                ///
                ///         // Return the response.
                ///         return new AsyncBlinkDrivesResponse();
                ///     },
                ///     0);
                /// </code>
                /// </para>
                /// </remarks>
                /// <param name="newHandler">A method that takes in a <c>AsyncBlinkDrivesRequest</c> and returns a <c>AsyncBlinkDrivesResponse</c>.</param>
                /// <param name="contextKey">The node number to accept the request from.</param>
                /// <exception cref="RequestRegistrationInternalErrorException">The request has already been registered.</exception>
                public void SmcAsyncBlinkDrives(Func<AsyncBlinkDrivesRequest, RequestMetadata, AsyncBlinkDrivesResponse> newHandler, int contextKey)
                {
                    // Keyed by the AsyncBlinkDrives subcode and node number; a second registration
                    // for the same node throws a duplicate registration error.
                    var contextedRoutingKey = new RoutingKey(3, (int)SmcSubcode.AsyncBlinkDrives, contextKey);

                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

                    try
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations.TryGetValue(contextedRoutingKey, out oldHandler);

                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }

                            // The cast requires an AsyncBlinkDrivesRequest; any other request type
                            // under this key throws InvalidCastException.
                            this.registrationList.requestRegistrations[contextedRoutingKey] =
                                (request, metadata) => newHandler((AsyncBlinkDrivesRequest)request, metadata);
                        }

                        // Called outside registrationLock after the handler is stored; if it
                        // throws, the catch below rolls the store back.
                        this.sendHelper.ServerRegister(new RegisterRequest(contextedRoutingKey.Opcode, contextedRoutingKey.Subcode, contextedRoutingKey.ContextKey, 492970118));
                    }
                    catch
                    {
                        // Also runs for the duplicate exception, where the existing handler is
                        // written back unchanged before the rethrow.
                        lock (this.registrationList.registrationLock)
                        {
                            this.registrationList.requestRegistrations[contextedRoutingKey] = oldHandler;
                        }

                        throw;
                    }
                }
            }
        }
    }
}
