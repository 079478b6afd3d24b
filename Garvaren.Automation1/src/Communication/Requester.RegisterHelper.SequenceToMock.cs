using System;
using Garvaren.Automation1.Communication.ClientServer;
namespace Garvaren.Automation1.Communication
{
	public sealed partial class Requester
	{
	public sealed partial class RegistrationList{
	public sealed partial class RegisterHelper{
		/// <summary>This request is used to execute commands </summary>
		/// <param name="newHandler">The <see cref="System.Func{Request, RequestMetadata, IResponse}"/> that is executed when the handle request method is called.</param>
		/// <param name="contextKey">The contextKey that is associated with the request.</param>
		public void SequenceTaskCommandExecuteAndWaitForString(Func<Requests.Sequence.TaskCommandExecuteAndWaitForStringRequest, RequestMetadata, Requests.Sequence.TaskCommandExecuteAndWaitForStringResponse> newHandler,int contextKey)
		{
			// The routing key pairs a fixed opcode and subcode with the caller's contextKey. The
			// same request type can therefore be registered once per context key, and two
			// different context keys never collide.
			RoutingKey routingKey = new RoutingKey(8,41,contextKey);
			// This stays null unless the lookup finds an entry. The rollback below writes this
			// exact value back, so it must be captured before the new wrapper replaces it.
			Func<IRequest, RequestMetadata, IResponse> handler = null;
			// The lookup and the insert happen under one lock. Without it, two threads registering
			// the same key could both see no handler and both insert.
			lock (registrationList.registrationLock)
			{
				// The return value is ignored on purpose. A key that is present but mapped to null
				// is treated as free. That is exactly the state a failed announcement leaves
				// behind, so a retry after a failure is not refused as a duplicate.
				registrationList.requestRegistrations.TryGetValue(routingKey, out handler);
				if (handler != null)
				{
					// Throwing inside the lock leaves the dictionary unchanged, and nothing is
					// sent to the server for a refused duplicate.
					throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
				}

				// The wrapper casts the untyped request back to the type this method was given. It
				// relies on the dispatcher passing only requests of that type under this routing
				// key. Any other type raises InvalidCastException when the handler runs, not at
				// registration.
				registrationList.requestRegistrations[routingKey] = (request, requestMetadata) =>
					newHandler((Requests.Sequence.TaskCommandExecuteAndWaitForStringRequest)request, requestMetadata);
			}
			// The server call is made outside the lock, so other registrations are not blocked
			// while it runs. For that span the handler is already in the table but not yet
			// announced.
			try{
				// The opcode, subcode and context key are taken from the routing key itself, so
				// the local table and the server always agree on the key. The last argument is a
				// fixed per-method constant passed through as it stands.
				sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode,routingKey.Subcode,routingKey.ContextKey,-415295845));
			}
			catch
			{
				// The rollback takes the same lock as the insert, so readers never see the table
				// mid-change.
				lock (registrationList.registrationLock)
				{
					// This writes back the value captured above rather than removing the key.
					// After a failure the key is therefore present with a null value, which the
					// duplicate check treats as unregistered.
					registrationList.requestRegistrations[routingKey] = handler;
				}

				// The original exception is rethrown with its stack trace, so callers see the
				// server failure and not a local one.
				throw;
			}
		}
		/// <summary>This request is used to execute commands </summary>
		/// <param name="newHandler">The <see cref="System.Func{Request, RequestMetadata, IResponse}"/> that is executed when the handle request method is called.</param>
		/// <param name="contextKey">The contextKey that is associated with the request.</param>
		public void SequenceSetDefaultConfigFile(Func<Requests.Sequence.SetDefaultConfigFileRequest, RequestMetadata, Requests.Sequence.SetDefaultConfigFileResponse> newHandler,int contextKey)
		{
			// This uses the same pattern as SequenceTaskCommandExecuteAndWaitForString. Only the
			// subcode, request type and final constant differ.
			RoutingKey routingKey = new RoutingKey(8,42,contextKey);
			Func<IRequest, RequestMetadata, IResponse> handler = null;
			lock (registrationList.registrationLock)
			{
				// A key holding null counts as free here. See the note on the first method.
				registrationList.requestRegistrations.TryGetValue(routingKey, out handler);
				if (handler != null)
				{
					throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
				}

				registrationList.requestRegistrations[routingKey] = (request, requestMetadata) =>
					newHandler((Requests.Sequence.SetDefaultConfigFileRequest)request, requestMetadata);
			}
			try{
				// If this call throws, the catch restores the previous (null) entry before
				// rethrowing.
				sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode,routingKey.Subcode,routingKey.ContextKey,511780644));
			}
			catch
			{
				lock (registrationList.registrationLock)
				{
					// The key is restored to the captured value, not removed.
					registrationList.requestRegistrations[routingKey] = handler;
				}

				throw;
			}
		}
		/// <summary>This request is used to execute commands </summary>
		/// <param name="newHandler">The <see cref="System.Func{Request, RequestMetadata, IResponse}"/> that is executed when the handle request method is called.</param>
		/// <param name="contextKey">The contextKey that is associated with the request.</param>
		public void SequenceParameterConfigGetValues(Func<Requests.Sequence.ParameterConfigGetValuesRequest, RequestMetadata, Requests.Sequence.ParameterConfigGetValuesResponse> newHandler,int contextKey)
		{
			// The subcode must stay unique within opcode 8 in this class. Reusing one would make
			// two methods compete for the same table entry.
			RoutingKey routingKey = new RoutingKey(8,43,contextKey);
			Func<IRequest, RequestMetadata, IResponse> handler = null;
			lock (registrationList.registrationLock)
			{
				// The lookup and insert share the lock, so concurrent registrations of this key
				// admit exactly one winner.
				registrationList.requestRegistrations.TryGetValue(routingKey, out handler);
				if (handler != null)
				{
					throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
				}

				registrationList.requestRegistrations[routingKey] = (request, requestMetadata) =>
					newHandler((Requests.Sequence.ParameterConfigGetValuesRequest)request, requestMetadata);
			}
			try{
				// The announcement happens after the local insert. A request that arrives during
				// this call can already be routed to the new handler.
				sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode,routingKey.Subcode,routingKey.ContextKey,-1177963726));
			}
			catch
			{
				lock (registrationList.registrationLock)
				{
					registrationList.requestRegistrations[routingKey] = handler;
				}

				throw;
			}
		}
		/// <summary>This request is used to execute commands </summary>
		/// <param name="newHandler">The <see cref="System.Func{Request, RequestMetadata, IResponse}"/> that is executed when the handle request method is called.</param>
		/// <param name="contextKey">The contextKey that is associated with the request.</param>
		public void SequenceParameterConfigSetValues(Func<Requests.Sequence.ParameterConfigSetValuesRequest, RequestMetadata, Requests.Sequence.ParameterConfigSetValuesResponse> newHandler,int contextKey)
		{
			// This is the same register-then-announce pattern with rollback on failure.
			RoutingKey routingKey = new RoutingKey(8,44,contextKey);
			Func<IRequest, RequestMetadata, IResponse> handler = null;
			lock (registrationList.registrationLock)
			{
				// Only a non-null entry counts as a duplicate.
				registrationList.requestRegistrations.TryGetValue(routingKey, out handler);
				if (handler != null)
				{
					throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
				}

				registrationList.requestRegistrations[routingKey] = (request, requestMetadata) =>
					newHandler((Requests.Sequence.ParameterConfigSetValuesRequest)request, requestMetadata);
			}
			try{
				// If the announcement fails, the registration is undone and the exception
				// propagates.
				sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode,routingKey.Subcode,routingKey.ContextKey,-1043110781));
			}
			catch
			{
				lock (registrationList.registrationLock)
				{
					registrationList.requestRegistrations[routingKey] = handler;
				}

				throw;
			}
		}
		/// <summary>This request is used to execute commands </summary>
		/// <param name="newHandler">The <see cref="System.Func{Request, RequestMetadata, IResponse}"/> that is executed when the handle request method is called.</param>
		/// <param name="contextKey">The contextKey that is associated with the request.</param>
		public void SequenceEthernetGetConfiguration(Func<Requests.Sequence.EthernetGetConfigurationRequest, RequestMetadata, Requests.Sequence.EthernetGetConfigurationResponse> newHandler,int contextKey)
		{
			// This is the same register-then-announce pattern as the methods above.
			RoutingKey routingKey = new RoutingKey(8,45,contextKey);
			Func<IRequest, RequestMetadata, IResponse> handler = null;
			lock (registrationList.registrationLock)
			{
				// The lock guards the whole check-and-insert.
				registrationList.requestRegistrations.TryGetValue(routingKey, out handler);
				if (handler != null)
				{
					throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
				}

				registrationList.requestRegistrations[routingKey] = (request, requestMetadata) =>
					newHandler((Requests.Sequence.EthernetGetConfigurationRequest)request, requestMetadata);
			}
			try{
				// The server call runs outside the lock.
				sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode,routingKey.Subcode,routingKey.ContextKey,-830694736));
			}
			catch
			{
				lock (registrationList.registrationLock)
				{
					registrationList.requestRegistrations[routingKey] = handler;
				}

				throw;
			}
		}
		/// <summary>This request is used to execute commands </summary>
		/// <param name="newHandler">The <see cref="System.Func{Request, RequestMetadata, IResponse}"/> that is executed when the handle request method is called.</param>
		/// <param name="contextKey">The contextKey that is associated with the request.</param>
		public void SequenceEthernetSetConfiguration(Func<Requests.Sequence.EthernetSetConfigurationRequest, RequestMetadata, Requests.Sequence.EthernetSetConfigurationResponse> newHandler,int contextKey)
		{
			// This is the same pattern. The subcode differs from its neighbours only by one.
			RoutingKey routingKey = new RoutingKey(8,46,contextKey);
			Func<IRequest, RequestMetadata, IResponse> handler = null;
			lock (registrationList.registrationLock)
			{
				registrationList.requestRegistrations.TryGetValue(routingKey, out handler);
				if (handler != null)
				{
					throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
				}

				// The cast inside the wrapper is checked only when a request is dispatched.
				registrationList.requestRegistrations[routingKey] = (request, requestMetadata) =>
					newHandler((Requests.Sequence.EthernetSetConfigurationRequest)request, requestMetadata);
			}
			try{
				// A throw here triggers the rollback below.
				sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode,routingKey.Subcode,routingKey.ContextKey,160151164));
			}
			catch
			{
				lock (registrationList.registrationLock)
				{
					registrationList.requestRegistrations[routingKey] = handler;
				}

				throw;
			}
		}
		/// <summary>This request is used to execute commands </summary>
		/// <param name="newHandler">The <see cref="System.Func{Request, RequestMetadata, IResponse}"/> that is executed when the handle request method is called.</param>
		/// <param name="contextKey">The contextKey that is associated with the request.</param>
		public void SequenceAsyncBoardReset(Func<Requests.Sequence.AsyncBoardResetRequest, RequestMetadata, Requests.Sequence.AsyncBoardResetResponse> newHandler,int contextKey)
		{
			// This is the same register-then-announce pattern.
			RoutingKey routingKey = new RoutingKey(8,47,contextKey);
			Func<IRequest, RequestMetadata, IResponse> handler = null;
			lock (registrationList.registrationLock)
			{
				// A null entry from an earlier failed attempt does not block this registration.
				registrationList.requestRegistrations.TryGetValue(routingKey, out handler);
				if (handler != null)
				{
					throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
				}

				registrationList.requestRegistrations[routingKey] = (request, requestMetadata) =>
					newHandler((Requests.Sequence.AsyncBoardResetRequest)request, requestMetadata);
			}
			try{
				// The table entry exists before this call returns or fails.
				sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode,routingKey.Subcode,routingKey.ContextKey,1404732137));
			}
			catch
			{
				lock (registrationList.registrationLock)
				{
					registrationList.requestRegistrations[routingKey] = handler;
				}

				throw;
			}
		}
		/// <summary>This request is used to execute commands </summary>
		/// <param name="newHandler">The <see cref="System.Func{Request, RequestMetadata, IResponse}"/> that is executed when the handle request method is called.</param>
		/// <param name="contextKey">The contextKey that is associated with the request.</param>
		public void SequenceGetControllerVersion(Func<Requests.Sequence.GetControllerVersionRequest, RequestMetadata, Requests.Sequence.GetControllerVersionResponse> newHandler,int contextKey)
		{
			// This is the same pattern as the other opcode 8 registrations.
			RoutingKey routingKey = new RoutingKey(8,48,contextKey);
			Func<IRequest, RequestMetadata, IResponse> handler = null;
			lock (registrationList.registrationLock)
			{
				registrationList.requestRegistrations.TryGetValue(routingKey, out handler);
				if (handler != null)
				{
					throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
				}

				registrationList.requestRegistrations[routingKey] = (request, requestMetadata) =>
					newHandler((Requests.Sequence.GetControllerVersionRequest)request, requestMetadata);
			}
			try{
				// On failure the entry is reset to the captured value.
				sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode,routingKey.Subcode,routingKey.ContextKey,-1142715686));
			}
			catch
			{
				lock (registrationList.registrationLock)
				{
					registrationList.requestRegistrations[routingKey] = handler;
				}

				throw;
			}
		}
		/// <summary>This request is used to execute commands </summary>
		/// <param name="newHandler">The <see cref="System.Func{Request, RequestMetadata, IResponse}"/> that is executed when the handle request method is called.</param>
		/// <param name="contextKey">The contextKey that is associated with the request.</param>
		public void SequenceGetSmcArguments(Func<Requests.Sequence.GetSmcArgumentsRequest, RequestMetadata, Requests.Sequence.GetSmcArgumentsResponse> newHandler,int contextKey)
		{
			// This is the same pattern.
			RoutingKey routingKey = new RoutingKey(8,49,contextKey);
			Func<IRequest, RequestMetadata, IResponse> handler = null;
			lock (registrationList.registrationLock)
			{
				registrationList.requestRegistrations.TryGetValue(routingKey, out handler);
				if (handler != null)
				{
					throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
				}

				registrationList.requestRegistrations[routingKey] = (request, requestMetadata) =>
					newHandler((Requests.Sequence.GetSmcArgumentsRequest)request, requestMetadata);
			}
			try{
				// The announcement carries the routing key fields unchanged.
				sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode,routingKey.Subcode,routingKey.ContextKey,-1471725324));
			}
			catch
			{
				lock (registrationList.registrationLock)
				{
					registrationList.requestRegistrations[routingKey] = handler;
				}

				throw;
			}
		}
		/// <summary>This request is used to execute commands </summary>
		/// <param name="newHandler">The <see cref="System.Func{Request, RequestMetadata, IResponse}"/> that is executed when the handle request method is called.</param>
		/// <param name="contextKey">The contextKey that is associated with the request.</param>
		public void SequenceSetSmcArguments(Func<Requests.Sequence.SetSmcArgumentsRequest, RequestMetadata, Requests.Sequence.SetSmcArgumentsResponse> newHandler,int contextKey)
		{
			// This is the last opcode 8 subcode in this class and follows the same pattern.
			RoutingKey routingKey = new RoutingKey(8,50,contextKey);
			Func<IRequest, RequestMetadata, IResponse> handler = null;
			lock (registrationList.registrationLock)
			{
				registrationList.requestRegistrations.TryGetValue(routingKey, out handler);
				if (handler != null)
				{
					throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
				}

				registrationList.requestRegistrations[routingKey] = (request, requestMetadata) =>
					newHandler((Requests.Sequence.SetSmcArgumentsRequest)request, requestMetadata);
			}
			try{
				// On failure the previous entry is restored before rethrowing.
				sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode,routingKey.Subcode,routingKey.ContextKey,-1899224753));
			}
			catch
			{
				lock (registrationList.registrationLock)
				{
					registrationList.requestRegistrations[routingKey] = handler;
				}

				throw;
			}
		}
		/// <summary>Request to create an activation request for a license.</summary>
		/// <param name="newHandler">The <see cref="System.Func{Request, RequestMetadata, IResponse}"/> that is executed when the handle request method is called.</param>
		/// <param name="contextKey">The contextKey that is associated with the request.</param>
		public void LicensingCreateActivationRequest(Func<Requests.Licensing.CreateActivationRequestRequest, RequestMetadata, Requests.Licensing.CreateActivationRequestResponse> newHandler,int contextKey)
		{
			// Licensing requests use opcode 9 with their own subcode sequence starting at 1. These
			// keys therefore cannot clash with the opcode 8 keys above, even with equal subcodes.
			RoutingKey routingKey = new RoutingKey(9,1,contextKey);
			Func<IRequest, RequestMetadata, IResponse> handler = null;
			lock (registrationList.registrationLock)
			{
				// Duplicate detection is per full routing key, including contextKey.
				registrationList.requestRegistrations.TryGetValue(routingKey, out handler);
				if (handler != null)
				{
					throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
				}

				registrationList.requestRegistrations[routingKey] = (request, requestMetadata) =>
					newHandler((Requests.Licensing.CreateActivationRequestRequest)request, requestMetadata);
			}
			try{
				// The rollback and rethrow behave as in the methods above.
				sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode,routingKey.Subcode,routingKey.ContextKey,247032582));
			}
			catch
			{
				lock (registrationList.registrationLock)
				{
					registrationList.requestRegistrations[routingKey] = handler;
				}

				throw;
			}
		}
		/// <summary>Activate the controller. The actual license on the licenses.alr must be in
		/// the same directory where the controller is running from. 
		/// Use CreateActivationRequest to create that license file. See CreateActivationRequest
		/// for more details.</summary>
		/// <param name="newHandler">The <see cref="System.Func{Request, RequestMetadata, IResponse}"/> that is executed when the handle request method is called.</param>
		/// <param name="contextKey">The contextKey that is associated with the request.</param>
		public void LicensingActivate(Func<Requests.Licensing.ActivateRequest, RequestMetadata, Requests.Licensing.ActivateResponse> newHandler,int contextKey)
		{
			// This is the same pattern under opcode 9.
			RoutingKey routingKey = new RoutingKey(9,2,contextKey);
			Func<IRequest, RequestMetadata, IResponse> handler = null;
			lock (registrationList.registrationLock)
			{
				registrationList.requestRegistrations.TryGetValue(routingKey, out handler);
				if (handler != null)
				{
					throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
				}

				registrationList.requestRegistrations[routingKey] = (request, requestMetadata) =>
					newHandler((Requests.Licensing.ActivateRequest)request, requestMetadata);
			}
			try{
				// A failure here leaves the key mapped to null, which is free for a later attempt.
				sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode,routingKey.Subcode,routingKey.ContextKey,1569188183));
			}
			catch
			{
				lock (registrationList.registrationLock)
				{
					registrationList.requestRegistrations[routingKey] = handler;
				}

				throw;
			}
		}
		/// <summary>Gets the product key that the controller thinks it is.</summary>
		/// <param name="newHandler">The <see cref="System.Func{Request, RequestMetadata, IResponse}"/> that is executed when the handle request method is called.</param>
		/// <param name="contextKey">The contextKey that is associated with the request.</param>
		public void LicensingGetISMCProductKey(Func<Requests.Licensing.GetISMCProductKeyRequest, RequestMetadata, Requests.Licensing.GetISMCProductKeyResponse> newHandler,int contextKey)
		{
			// This is the same pattern under opcode 9.
			RoutingKey routingKey = new RoutingKey(9,3,contextKey);
			Func<IRequest, RequestMetadata, IResponse> handler = null;
			lock (registrationList.registrationLock)
			{
				registrationList.requestRegistrations.TryGetValue(routingKey, out handler);
				if (handler != null)
				{
					throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
				}

				registrationList.requestRegistrations[routingKey] = (request, requestMetadata) =>
					newHandler((Requests.Licensing.GetISMCProductKeyRequest)request, requestMetadata);
			}
			try{
				// The table entry is visible to dispatch while this call is in flight.
				sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode,routingKey.Subcode,routingKey.ContextKey,1047288659));
			}
			catch
			{
				lock (registrationList.registrationLock)
				{
					registrationList.requestRegistrations[routingKey] = handler;
				}

				throw;
			}
		}
		/// <summary>Returns true if the controller has already been activated. </summary>
		/// <param name="newHandler">The <see cref="System.Func{Request, RequestMetadata, IResponse}"/> that is executed when the handle request method is called.</param>
		/// <param name="contextKey">The contextKey that is associated with the request.</param>
		public void LicensingIsActivated(Func<Requests.Licensing.IsActivatedRequest, RequestMetadata, Requests.Licensing.IsActivatedResponse> newHandler,int contextKey)
		{
			// This is the last opcode 9 subcode in this class.
			RoutingKey routingKey = new RoutingKey(9,4,contextKey);
			Func<IRequest, RequestMetadata, IResponse> handler = null;
			lock (registrationList.registrationLock)
			{
				registrationList.requestRegistrations.TryGetValue(routingKey, out handler);
				if (handler != null)
				{
					throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
				}

				registrationList.requestRegistrations[routingKey] = (request, requestMetadata) =>
					newHandler((Requests.Licensing.IsActivatedRequest)request, requestMetadata);
			}
			try{
				// On failure the entry is restored and the exception rethrown.
				sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode,routingKey.Subcode,routingKey.ContextKey,455372310));
			}
			catch
			{
				lock (registrationList.registrationLock)
				{
					registrationList.requestRegistrations[routingKey] = handler;
				}

				throw;
			}
		}
		/// <summary>This is an empty request to test empty request and responses (and to gauge system performance). </summary>
		/// <param name="newHandler">The <see cref="System.Func{Request, RequestMetadata, IResponse}"/> that is executed when the handle request method is called.</param>
		/// <param name="contextKey">The contextKey that is associated with the request.</param>
		public void MockEmpty(Func<Requests.Mock.EmptyRequest, RequestMetadata, Requests.Mock.EmptyResponse> newHandler,int contextKey)
		{
			// Mock requests use opcode 10 and follow the same register-then-announce pattern.
			RoutingKey routingKey = new RoutingKey(10,1,contextKey);
			Func<IRequest, RequestMetadata, IResponse> handler = null;
			lock (registrationList.registrationLock)
			{
				registrationList.requestRegistrations.TryGetValue(routingKey, out handler);
				if (handler != null)
				{
					throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
				}

				registrationList.requestRegistrations[routingKey] = (request, requestMetadata) =>
					newHandler((Requests.Mock.EmptyRequest)request, requestMetadata);
			}
			try{
				// The rollback applies as in the other methods.
				sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode,routingKey.Subcode,routingKey.ContextKey,444317584));
			}
			catch
			{
				lock (registrationList.registrationLock)
				{
					registrationList.requestRegistrations[routingKey] = handler;
				}

				throw;
			}
		}
		/// <summary>This request is used to test large responses. </summary>
		/// <param name="newHandler">The <see cref="System.Func{Request, RequestMetadata, IResponse}"/> that is executed when the handle request method is called.</param>
		/// <param name="contextKey">The contextKey that is associated with the request.</param>
		public void MockLarge(Func<Requests.Mock.LargeRequest, RequestMetadata, Requests.Mock.LargeResponse> newHandler,int contextKey)
		{
			// This is the same pattern under opcode 10.
			RoutingKey routingKey = new RoutingKey(10,2,contextKey);
			Func<IRequest, RequestMetadata, IResponse> handler = null;
			lock (registrationList.registrationLock)
			{
				registrationList.requestRegistrations.TryGetValue(routingKey, out handler);
				if (handler != null)
				{
					throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
				}

				registrationList.requestRegistrations[routingKey] = (request, requestMetadata) =>
					newHandler((Requests.Mock.LargeRequest)request, requestMetadata);
			}
			try{
				// A throw here resets the entry to its previous value.
				sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode,routingKey.Subcode,routingKey.ContextKey,-418863773));
			}
			catch
			{
				lock (registrationList.registrationLock)
				{
					registrationList.requestRegistrations[routingKey] = handler;
				}

				throw;
			}
		}
		/// <param name="newHandler">A <see cref="System.Action{Event, RequestMetadata}"/> that is executed when the handle event method is called.</param>
		/// <param name="contextKey">The contextKey that is associated with the event.</param>
		public void MockOnEvent(Action<Requests.Mock.OnEventEvent, RequestMetadata> newHandler, int contextKey)
		{
			// Events are stored in eventRegistrations, a table separate from requestRegistrations.
			// A request and an event with equal routing keys would not be detected as duplicates
			// of each other.
			RoutingKey routingKey = new RoutingKey(10,3,contextKey);
			// This is an Action, not a Func: event handlers return nothing, so no response is
			// produced for them.
			Action<IEvent, RequestMetadata> handler = null;
			lock (registrationList.registrationLock)
			{
				// This uses the same null-means-free rule as the request tables, applied to the
				// event table.
				registrationList.eventRegistrations.TryGetValue(routingKey, out handler);
				if (handler != null)
				{
					throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
				}

				// The cast to OnEventEvent happens at dispatch time, exactly as for requests.
				registrationList.eventRegistrations[routingKey] = (eventToHandle, requestMetadata) =>
					newHandler((Requests.Mock.OnEventEvent)eventToHandle, requestMetadata);
			}
			try{
				// Events are announced through the same ServerRegister call as requests.
				sendHelper.ServerRegister(new Requests.Server.RegisterRequest(routingKey.Opcode,routingKey.Subcode,routingKey.ContextKey,-2102767971));
			}
			catch
			{
				lock (registrationList.registrationLock)
				{
					// The rollback targets the event table, matching where the handler was
					// inserted above.
					registrationList.eventRegistrations[routingKey] = handler;
				}

				throw;
			}
		}
	}
	}
	}
}
