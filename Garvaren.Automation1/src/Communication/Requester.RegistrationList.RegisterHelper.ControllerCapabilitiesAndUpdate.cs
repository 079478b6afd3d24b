/*
 * Registers typed handlers for capability-query and update messages, each under a routing key
 * built from a fixed opcode, a fixed subcode and the caller's context key. Every method follows
 * the same order. Under registrationList.registrationLock it rejects a key that already holds a
 * non-null handler and stores a wrapper that casts the generic message to the method's concrete
 * type. It then announces the key to the server through sendHelper.ServerRegister, outside the
 * lock. If that announcement throws, the table entry is set back to the value read earlier and the
 * exception is rethrown. Request handlers go into requestRegistrations and return a response, the
 * two event handlers go into eventRegistrations and return nothing, and ControllerCapabilities
 * methods use opcode 11 while SoftwareAndFirmwareUpdate methods use opcode 12.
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
                /// Binds newHandler to key (11, 1, contextKey). For example, contextKey 0 gives
                /// RoutingKey(11, 1, 0). A second call with contextKey 0 throws the
                /// duplicate-registration exception, while a call with contextKey 1 uses a separate
                /// entry.
                /// </summary>
                public
                void ControllerCapabilitiesGetSupportedAxesTasks(
                    Func<Requests.ControllerCapabilities.GetSupportedAxesTasksRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.ControllerCapabilities.GetSupportedAxesTasksResponse> newHandler,
                    Int32 contextKey
                )
                {
                    // Opcode and subcode separate this registration from the other methods here.
                    // Because contextKey is part of the key, the same message type can be
                    // registered once per distinct context key.
                    RoutingKey register_routingKey = new RoutingKey(11, 1, contextKey);
                    // Starts as null and becomes non-null only if TryGetValue finds a handler. A
                    // non-null find causes a throw, so the value restored on failure is always
                    // null.
                    Func<IRequest, RequestMetadata, IResponse> registrationToReplace = null;
                    // The duplicate check and the insert run under one lock, so two threads
                    // registering the same key cannot both pass the check.
                    lock (registrationList.registrationLock)
                    {
                        // TryGetValue leaves registrationToReplace null when the key is absent. An
                        // entry that exists but holds null, such as one left by an earlier failed
                        // registration, also passes the check below.
                        registrationList.requestRegistrations.TryGetValue(register_routingKey, out registrationToReplace);
                        if ( registrationToReplace != null )
                        {
                            // Throwing before any write leaves the existing table entry untouched,
                            // and no server request is sent.
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The wrapper casts the untyped request to GetSupportedAxesTasksRequest,
                        // so a request of any other type routed here raises InvalidCastException
                        // when the wrapper runs. A null newHandler is not caught at this point; it
                        // fails with NullReferenceException only when the wrapper is invoked.
                        registrationList.requestRegistrations[register_routingKey] = (request,requestMetadata) => { return newHandler.Invoke((Requests.ControllerCapabilities.GetSupportedAxesTasksRequest)request,requestMetadata); };
                    }
                    // The send runs after the lock is released, so a slow send does not block
                    // other registrations. The handler is already in the table while the send
                    // runs, and a concurrent call for the same key during that time throws the
                    // duplicate exception.
                    try
                    {
                        // The request repeats the key's three parts and adds an integer constant
                        // that belongs to this method; every method here passes its own constant
                        // unchanged.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(register_routingKey.Opcode, register_routingKey.Subcode, register_routingKey.ContextKey, 426413505));
                    }
                    catch
                    {
                        // The lock is taken again because the first lock was released before the
                        // send.
                        lock (registrationList.registrationLock)
                        {
                            // Writes back the value read before insertion, which is null, so the
                            // key maps to null instead of being removed. A later registration for
                            // the same key still passes the null-based duplicate check.
                            registrationList.requestRegistrations[register_routingKey] = registrationToReplace;
                        }
                        // A bare throw rethrows the original send failure with its stack trace
                        // intact.
                        throw;
                    }
                }
				
                /// <summary>
                /// Same register-then-announce sequence, with key (11, 2, contextKey) and
                /// GetControllerTypeRequest as the cast target.
                /// </summary>
                public
                void ControllerCapabilitiesGetControllerType(
                    Func<Requests.ControllerCapabilities.GetControllerTypeRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.ControllerCapabilities.GetControllerTypeResponse> newHandler,
                    Int32 contextKey
                )
                {
                    // Only the subcode differs from the previous method's key, so both handlers
                    // can be registered for the same contextKey without clashing.
                    RoutingKey register_routingKey = new RoutingKey(11, 2, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> registrationToReplace = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(register_routingKey, out registrationToReplace);
                        if ( registrationToReplace != null )
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The wrapper returns the handler's GetControllerTypeResponse as
                        // IResponse. A request of another type under this key fails at the cast.
                        registrationList.requestRegistrations[register_routingKey] = (request,requestMetadata) => { return newHandler.Invoke((Requests.ControllerCapabilities.GetControllerTypeRequest)request,requestMetadata); };
                    }
                    try
                    {
                        // Uses a constant distinct from the one sent for subcode 1, even though
                        // the opcode is the same.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(register_routingKey.Opcode, register_routingKey.Subcode, register_routingKey.ContextKey, -1039869745));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // Restores null, so a retry with the same contextKey can register
                            // again after a failed send.
                            registrationList.requestRegistrations[register_routingKey] = registrationToReplace;
                        }
                        throw;
                    }
                }
				
                /// <summary>
                /// Registers under key (11, 3, contextKey), with the usual duplicate check and
                /// rollback on a failed send.
                /// </summary>
                public
                void ControllerCapabilitiesGetEthernetConfigurationSupport(
                    Func<Requests.ControllerCapabilities.GetEthernetConfigurationSupportRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.ControllerCapabilities.GetEthernetConfigurationSupportResponse> newHandler,
                    Int32 contextKey
                )
                {
                    // With contextKey 5, the key is RoutingKey(11, 3, 5). It collides only with
                    // another registration of this same method using contextKey 5.
                    RoutingKey register_routingKey = new RoutingKey(11, 3, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> registrationToReplace = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(register_routingKey, out registrationToReplace);
                        if ( registrationToReplace != null )
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The cast targets GetEthernetConfigurationSupportRequest. newHandler is
                        // captured and called on every dispatch of the wrapper.
                        registrationList.requestRegistrations[register_routingKey] = (request,requestMetadata) => { return newHandler.Invoke((Requests.ControllerCapabilities.GetEthernetConfigurationSupportRequest)request,requestMetadata); };
                    }
                    try
                    {
                        // The send happens outside the lock, after the wrapper is already stored.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(register_routingKey.Opcode, register_routingKey.Subcode, register_routingKey.ContextKey, 1046562763));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // Puts back the null read under the first lock, undoing the insert
                            // made before the send.
                            registrationList.requestRegistrations[register_routingKey] = registrationToReplace;
                        }
                        throw;
                    }
                }
				
                /// <summary>
                /// Registers under key (11, 4, contextKey). A duplicate key throws before anything
                /// is stored or sent.
                /// </summary>
                public
                void ControllerCapabilitiesPerformsSoftwareUpdating(
                    Func<Requests.ControllerCapabilities.PerformsSoftwareUpdatingRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.ControllerCapabilities.PerformsSoftwareUpdatingResponse> newHandler,
                    Int32 contextKey
                )
                {
                    // Subcode 4 keeps this entry apart from the other ControllerCapabilities
                    // handlers sharing opcode 11.
                    RoutingKey register_routingKey = new RoutingKey(11, 4, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> registrationToReplace = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(register_routingKey, out registrationToReplace);
                        if ( registrationToReplace != null )
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // Casts to PerformsSoftwareUpdatingRequest and returns the handler's
                        // response through the IResponse-typed wrapper.
                        registrationList.requestRegistrations[register_routingKey] = (request,requestMetadata) => { return newHandler.Invoke((Requests.ControllerCapabilities.PerformsSoftwareUpdatingRequest)request,requestMetadata); };
                    }
                    try
                    {
                        // If this call throws, the catch below rolls back the table entry before
                        // rethrowing.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(register_routingKey.Opcode, register_routingKey.Subcode, register_routingKey.ContextKey, 664670934));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // The rollback writes null rather than calling Remove, so the key
                            // stays present with a null value.
                            registrationList.requestRegistrations[register_routingKey] = registrationToReplace;
                        }
                        throw;
                    }
                }
				
                /// <summary>
                /// Registers under key (11, 5, contextKey), in the same order: lock, check, insert,
                /// unlock, send, and roll back on failure.
                /// </summary>
                public
                void ControllerCapabilitiesUsesHyperWireCard(
                    Func<Requests.ControllerCapabilities.UsesHyperWireCardRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.ControllerCapabilities.UsesHyperWireCardResponse> newHandler,
                    Int32 contextKey
                )
                {
                    // For example, contextKey 2 gives RoutingKey(11, 5, 2), which is independent
                    // of RoutingKey(11, 5, 3).
                    RoutingKey register_routingKey = new RoutingKey(11, 5, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> registrationToReplace = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(register_routingKey, out registrationToReplace);
                        if ( registrationToReplace != null )
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The cast target is UsesHyperWireCardRequest. A mismatched request type
                        // under this key raises InvalidCastException inside the wrapper.
                        registrationList.requestRegistrations[register_routingKey] = (request,requestMetadata) => { return newHandler.Invoke((Requests.ControllerCapabilities.UsesHyperWireCardRequest)request,requestMetadata); };
                    }
                    try
                    {
                        // Sends this method's own constant along with the three key parts.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(register_routingKey.Opcode, register_routingKey.Subcode, register_routingKey.ContextKey, -906375435));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // Writing null back lets a later call for the same key succeed.
                            registrationList.requestRegistrations[register_routingKey] = registrationToReplace;
                        }
                        throw;
                    }
                }
				
                /// <summary>
                /// Registers under key (11, 6, contextKey), with rollback of the table entry if the
                /// server registration throws.
                /// </summary>
                public
                void ControllerCapabilitiesHasSettableClock(
                    Func<Requests.ControllerCapabilities.HasSettableClockRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.ControllerCapabilities.HasSettableClockResponse> newHandler,
                    Int32 contextKey
                )
                {
                    // Subcode 6 is the only part that separates this key from the neighbouring
                    // capability registrations.
                    RoutingKey register_routingKey = new RoutingKey(11, 6, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> registrationToReplace = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(register_routingKey, out registrationToReplace);
                        if ( registrationToReplace != null )
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // Casts to HasSettableClockRequest. A null newHandler surfaces only when a
                        // request is dispatched, not here.
                        registrationList.requestRegistrations[register_routingKey] = (request,requestMetadata) => { return newHandler.Invoke((Requests.ControllerCapabilities.HasSettableClockRequest)request,requestMetadata); };
                    }
                    try
                    {
                        // The wrapper stays registered if this call succeeds, and nothing here
                        // removes it afterwards.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(register_routingKey.Opcode, register_routingKey.Subcode, register_routingKey.ContextKey, -682946564));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // Because the lock was released before the send, a concurrent same-key
                            // call in that window throws the duplicate exception rather than
                            // overwriting this entry.
                            registrationList.requestRegistrations[register_routingKey] = registrationToReplace;
                        }
                        throw;
                    }
                }
				
                /// <summary>
                /// Registers under key (11, 7, contextKey). Repeating a contextKey for this method
                /// throws.
                /// </summary>
                public
                void ControllerCapabilitiesHasAccessControlSupport(
                    Func<Requests.ControllerCapabilities.HasAccessControlSupportRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.ControllerCapabilities.HasAccessControlSupportResponse> newHandler,
                    Int32 contextKey
                )
                {
                    // With contextKey 0 the key is RoutingKey(11, 7, 0).
                    RoutingKey register_routingKey = new RoutingKey(11, 7, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> registrationToReplace = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(register_routingKey, out registrationToReplace);
                        if ( registrationToReplace != null )
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // Casts to HasAccessControlSupportRequest and passes requestMetadata
                        // through unchanged.
                        registrationList.requestRegistrations[register_routingKey] = (request,requestMetadata) => { return newHandler.Invoke((Requests.ControllerCapabilities.HasAccessControlSupportRequest)request,requestMetadata); };
                    }
                    try
                    {
                        // Announces the same opcode, subcode and context key that were stored
                        // locally, so the local table and the server request use one key.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(register_routingKey.Opcode, register_routingKey.Subcode, register_routingKey.ContextKey, 1246857243));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // Restores null under the lock, then the original exception is
                            // rethrown.
                            registrationList.requestRegistrations[register_routingKey] = registrationToReplace;
                        }
                        throw;
                    }
                }
				
                /// <summary>
                /// Registers under key (11, 8, contextKey), the last subcode used with opcode 11
                /// here.
                /// </summary>
                public
                void ControllerCapabilitiesHasEthercatSupport(
                    Func<Requests.ControllerCapabilities.HasEthercatSupportRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.ControllerCapabilities.HasEthercatSupportResponse> newHandler,
                    Int32 contextKey
                )
                {
                    // Subcode 8 completes the run 1 to 8 for opcode 11 in this file.
                    RoutingKey register_routingKey = new RoutingKey(11, 8, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> registrationToReplace = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(register_routingKey, out registrationToReplace);
                        if ( registrationToReplace != null )
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The cast target is HasEthercatSupportRequest, and the handler's
                        // HasEthercatSupportResponse is returned as IResponse.
                        registrationList.requestRegistrations[register_routingKey] = (request,requestMetadata) => { return newHandler.Invoke((Requests.ControllerCapabilities.HasEthercatSupportRequest)request,requestMetadata); };
                    }
                    try
                    {
                        // Runs without the lock, so other registrations can proceed while it is in
                        // progress.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(register_routingKey.Opcode, register_routingKey.Subcode, register_routingKey.ContextKey, -1208501230));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // The entry written before the send is replaced with null so the key
                            // can be registered again.
                            registrationList.requestRegistrations[register_routingKey] = registrationToReplace;
                        }
                        throw;
                    }
                }
				
                /// <summary>
                /// Switches to opcode 12, key (12, 1, contextKey). Subcode 1 here does not collide
                /// with (11, 1, ...) because the opcode is part of the key.
                /// </summary>
                public
                void SoftwareAndFirmwareUpdateUpdateDrivesCardAndSoftware(
                    Func<Requests.SoftwareAndFirmwareUpdate.UpdateDrivesCardAndSoftwareRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.SoftwareAndFirmwareUpdate.UpdateDrivesCardAndSoftwareResponse> newHandler,
                    Int32 contextKey
                )
                {
                    // For example, contextKey 4 gives RoutingKey(12, 4, 4)... rather,
                    // RoutingKey(12, 1, 4), which differs from RoutingKey(11, 1, 4) only in
                    // opcode.
                    RoutingKey register_routingKey = new RoutingKey(12, 1, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> registrationToReplace = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(register_routingKey, out registrationToReplace);
                        if ( registrationToReplace != null )
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // Casts to UpdateDrivesCardAndSoftwareRequest before calling the handler.
                        registrationList.requestRegistrations[register_routingKey] = (request,requestMetadata) => { return newHandler.Invoke((Requests.SoftwareAndFirmwareUpdate.UpdateDrivesCardAndSoftwareRequest)request,requestMetadata); };
                    }
                    try
                    {
                        // A failure here triggers the rollback below, leaving the key mapped to
                        // null.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(register_routingKey.Opcode, register_routingKey.Subcode, register_routingKey.ContextKey, 960024729));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // Restores null so the failed registration does not block a retry.
                            registrationList.requestRegistrations[register_routingKey] = registrationToReplace;
                        }
                        throw;
                    }
                }
				
                /// <summary>
                /// Registers an event handler rather than a request handler, under key (12, 2,
                /// contextKey) in eventRegistrations. The handler returns nothing. The duplicate
                /// check reads only eventRegistrations, so a request registration under the same
                /// key would not be seen here.
                /// </summary>
                public
                void SoftwareAndFirmwareUpdateOnUpdateProgressChanged(
                    Action<Requests.SoftwareAndFirmwareUpdate.OnUpdateProgressChangedEvent, RequestMetadata> newHandler,
                    Int32 contextKey
                )
                {
                    // Subcode 2 is the first of two event registrations in this file; both use
                    // opcode 12.
                    RoutingKey register_routingKey = new RoutingKey(12, 2, contextKey);
                    // Typed as Action because event entries have no response; otherwise it plays
                    // the same role as in the request methods.
                    Action<IEvent, RequestMetadata> registrationToReplace = null;
                    lock (registrationList.registrationLock)
                    {
                        // Looks only in eventRegistrations. An absent key or a null entry both
                        // leave registrationToReplace null.
                        registrationList.eventRegistrations.TryGetValue(register_routingKey, out registrationToReplace);
                        if ( registrationToReplace != null )
                        {
                            // Event duplicates raise the same exception used for request
                            // duplicates.
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // The wrapper casts the IEvent to OnUpdateProgressChangedEvent and
                        // discards no return value, since the handler returns none. A different
                        // event type under this key raises InvalidCastException.
                        registrationList.eventRegistrations[register_routingKey] = (eventToHandle,requestMetadata) => { newHandler.Invoke((Requests.SoftwareAndFirmwareUpdate.OnUpdateProgressChangedEvent)eventToHandle,requestMetadata); };
                    }
                    try
                    {
                        // Events use the same ServerRegister call and RegisterRequest shape as
                        // requests, differing only in key and constant.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(register_routingKey.Opcode, register_routingKey.Subcode, register_routingKey.ContextKey, 347133742));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // Rolls back in eventRegistrations, the same dictionary written above.
                            registrationList.eventRegistrations[register_routingKey] = registrationToReplace;
                        }
                        throw;
                    }
                }
				
                /// <summary>
                /// Second event registration, under key (12, 3, contextKey), stored in
                /// eventRegistrations with the same duplicate check and rollback.
                /// </summary>
                public
                void SoftwareAndFirmwareUpdateOnTriggerFullControllerReboot(
                    Action<Requests.SoftwareAndFirmwareUpdate.OnTriggerFullControllerRebootEvent, RequestMetadata> newHandler,
                    Int32 contextKey
                )
                {
                    // With contextKey 1 the key is RoutingKey(12, 3, 1), distinct from the
                    // progress event's RoutingKey(12, 2, 1).
                    RoutingKey register_routingKey = new RoutingKey(12, 3, contextKey);
                    Action<IEvent, RequestMetadata> registrationToReplace = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.eventRegistrations.TryGetValue(register_routingKey, out registrationToReplace);
                        if ( registrationToReplace != null )
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // Casts to OnTriggerFullControllerRebootEvent. A null newHandler fails
                        // only when an event is dispatched.
                        registrationList.eventRegistrations[register_routingKey] = (eventToHandle,requestMetadata) => { newHandler.Invoke((Requests.SoftwareAndFirmwareUpdate.OnTriggerFullControllerRebootEvent)eventToHandle,requestMetadata); };
                    }
                    try
                    {
                        // Sent outside the lock, after the event wrapper is already visible in
                        // eventRegistrations.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(register_routingKey.Opcode, register_routingKey.Subcode, register_routingKey.ContextKey, -829347843));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // Puts null back into eventRegistrations so the key can be registered
                            // again after a failed send.
                            registrationList.eventRegistrations[register_routingKey] = registrationToReplace;
                        }
                        throw;
                    }
                }
				
                /// <summary>
                /// Back to request handlers, key (12, 4, contextKey) in requestRegistrations.
                /// </summary>
                public
                void SoftwareAndFirmwareUpdateWasLastSoftwareUpdateSuccessful(
                    Func<Requests.SoftwareAndFirmwareUpdate.WasLastSoftwareUpdateSuccessfulRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.SoftwareAndFirmwareUpdate.WasLastSoftwareUpdateSuccessfulResponse> newHandler,
                    Int32 contextKey
                )
                {
                    // Subcode 4 follows the two event subcodes, so opcode 12 mixes request and
                    // event keys.
                    RoutingKey register_routingKey = new RoutingKey(12, 4, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> registrationToReplace = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(register_routingKey, out registrationToReplace);
                        if ( registrationToReplace != null )
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // Casts to WasLastSoftwareUpdateSuccessfulRequest and returns the typed
                        // response as IResponse.
                        registrationList.requestRegistrations[register_routingKey] = (request,requestMetadata) => { return newHandler.Invoke((Requests.SoftwareAndFirmwareUpdate.WasLastSoftwareUpdateSuccessfulRequest)request,requestMetadata); };
                    }
                    try
                    {
                        // The table entry is already written, so a failure here must be undone by
                        // the catch.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(register_routingKey.Opcode, register_routingKey.Subcode, register_routingKey.ContextKey, 1482582232));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // Restores null in requestRegistrations, the dictionary this method
                            // wrote to.
                            registrationList.requestRegistrations[register_routingKey] = registrationToReplace;
                        }
                        throw;
                    }
                }
				
                /// <summary>
                /// Registers under key (12, 5, contextKey), using the same lock, check, insert,
                /// send and rollback order as the others.
                /// </summary>
                public
                void SoftwareAndFirmwareUpdatePerformInitialControllerProvision(
                    Func<Requests.SoftwareAndFirmwareUpdate.PerformInitialControllerProvisionRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.SoftwareAndFirmwareUpdate.PerformInitialControllerProvisionResponse> newHandler,
                    Int32 contextKey
                )
                {
                    // For example, contextKey 0 gives RoutingKey(12, 5, 0).
                    RoutingKey register_routingKey = new RoutingKey(12, 5, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> registrationToReplace = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(register_routingKey, out registrationToReplace);
                        if ( registrationToReplace != null )
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // Casts to PerformInitialControllerProvisionRequest. A request of another
                        // type here raises InvalidCastException in the wrapper.
                        registrationList.requestRegistrations[register_routingKey] = (request,requestMetadata) => { return newHandler.Invoke((Requests.SoftwareAndFirmwareUpdate.PerformInitialControllerProvisionRequest)request,requestMetadata); };
                    }
                    try
                    {
                        // Passes this method's own constant with the key parts.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(register_routingKey.Opcode, register_routingKey.Subcode, register_routingKey.ContextKey, 238452187));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // Writing null rather than removing keeps the key present but
                            // registrable.
                            registrationList.requestRegistrations[register_routingKey] = registrationToReplace;
                        }
                        throw;
                    }
                }
				
                /// <summary>
                /// Registers under key (12, 6, contextKey). A second call with the same contextKey
                /// throws before storing anything.
                /// </summary>
                public
                void SoftwareAndFirmwareUpdateEnterDeviceConfigurationMode(
                    Func<Requests.SoftwareAndFirmwareUpdate.EnterDeviceConfigurationModeRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.SoftwareAndFirmwareUpdate.EnterDeviceConfigurationModeResponse> newHandler,
                    Int32 contextKey
                )
                {
                    // Subcode 6 separates this entry from the matching exit registration at
                    // subcode 7.
                    RoutingKey register_routingKey = new RoutingKey(12, 6, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> registrationToReplace = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(register_routingKey, out registrationToReplace);
                        if ( registrationToReplace != null )
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // Casts to EnterDeviceConfigurationModeRequest before invoking the
                        // captured handler.
                        registrationList.requestRegistrations[register_routingKey] = (request,requestMetadata) => { return newHandler.Invoke((Requests.SoftwareAndFirmwareUpdate.EnterDeviceConfigurationModeRequest)request,requestMetadata); };
                    }
                    try
                    {
                        // A throw here is caught below, rolled back and rethrown.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(register_routingKey.Opcode, register_routingKey.Subcode, register_routingKey.ContextKey, -1397323954));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // Restores null under the lock, since the first lock was released
                            // before the send.
                            registrationList.requestRegistrations[register_routingKey] = registrationToReplace;
                        }
                        throw;
                    }
                }
				
                /// <summary>
                /// Registers under key (12, 7, contextKey). Its entry is independent of the one
                /// made for subcode 6.
                /// </summary>
                public
                void SoftwareAndFirmwareUpdateExitDeviceConfigurationMode(
                    Func<Requests.SoftwareAndFirmwareUpdate.ExitDeviceConfigurationModeRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.SoftwareAndFirmwareUpdate.ExitDeviceConfigurationModeResponse> newHandler,
                    Int32 contextKey
                )
                {
                    // With contextKey 2 the key is RoutingKey(12, 7, 2).
                    RoutingKey register_routingKey = new RoutingKey(12, 7, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> registrationToReplace = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(register_routingKey, out registrationToReplace);
                        if ( registrationToReplace != null )
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // Casts to ExitDeviceConfigurationModeRequest and returns the handler's
                        // response as IResponse.
                        registrationList.requestRegistrations[register_routingKey] = (request,requestMetadata) => { return newHandler.Invoke((Requests.SoftwareAndFirmwareUpdate.ExitDeviceConfigurationModeRequest)request,requestMetadata); };
                    }
                    try
                    {
                        // Sent after the wrapper is stored and outside the lock.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(register_routingKey.Opcode, register_routingKey.Subcode, register_routingKey.ContextKey, -1310719302));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // Puts null back so a retry for this key passes the duplicate check.
                            registrationList.requestRegistrations[register_routingKey] = registrationToReplace;
                        }
                        throw;
                    }
                }
				
                /// <summary>
                /// Registers under key (12, 8, contextKey), the last subcode used with opcode 12
                /// here.
                /// </summary>
                public
                void SoftwareAndFirmwareUpdateAsyncIdentifyDrivesAndCard(
                    Func<Requests.SoftwareAndFirmwareUpdate.AsyncIdentifyDrivesAndCardRequest, RequestMetadata, Garvaren.Automation1.Communication.Requests.SoftwareAndFirmwareUpdate.AsyncIdentifyDrivesAndCardResponse> newHandler,
                    Int32 contextKey
                )
                {
                    // Subcode 8 completes the run 1 to 8 for opcode 12, covering both request and
                    // event keys.
                    RoutingKey register_routingKey = new RoutingKey(12, 8, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> registrationToReplace = null;
                    lock (registrationList.registrationLock)
                    {
                        registrationList.requestRegistrations.TryGetValue(register_routingKey, out registrationToReplace);
                        if ( registrationToReplace != null )
                        {
                            throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                        }
                        // Casts to AsyncIdentifyDrivesAndCardRequest. A null newHandler or a
                        // mismatched request type fails only at dispatch time.
                        registrationList.requestRegistrations[register_routingKey] = (request,requestMetadata) => { return newHandler.Invoke((Requests.SoftwareAndFirmwareUpdate.AsyncIdentifyDrivesAndCardRequest)request,requestMetadata); };
                    }
                    try
                    {
                        // If the send throws, the catch undoes the table write made above.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(register_routingKey.Opcode, register_routingKey.Subcode, register_routingKey.ContextKey, 1667155210));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // Restores null and then rethrows the original exception unchanged.
                            registrationList.requestRegistrations[register_routingKey] = registrationToReplace;
                        }
                        throw;
                    }
                }
            }
        }
    }
}
