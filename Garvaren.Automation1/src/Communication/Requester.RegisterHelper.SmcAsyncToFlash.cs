using System;
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Requests.Server;

namespace Garvaren.Automation1.Communication
{
	/// <summary>
	/// Object responsible for sending requests to the server.
	/// </summary>
	public sealed partial class Requester
	{
		/// <summary>
		/// List of registered requests.
		/// </summary>
		public sealed partial class RegistrationList
		{
			/// <summary>
			/// Request registration helper.
			/// </summary>
			public sealed partial class RegisterHelper
			{
				/// <summary>
				/// Registers new SmcAsyncCommandWithArgumentsRequest with new handler. Throws if a handler is already registered.
				/// </summary>
				public void SmcAsyncCommandWithArguments(
					Func<Requests.Smc.AsyncCommandWithArgumentsRequest, RequestMetadata, Requests.Smc.AsyncCommandWithArgumentsResponse> newHandler, int contextKey)
				{
					// The opcode is the same for every method here and the subcode picks the
					// request type, so no two methods may share a subcode. The context key lets
					// one request type have several handlers: contextKey 5 and 6 give two distinct
					// keys under subcode 108.
					var Key = new RoutingKey(3, 108, contextKey);
					// Declared outside the try so the catch can write back whatever the dictionary
					// held before this call. That value is null when the key was absent.
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					// The duplicate check and the server call both sit in this try, so any failure
					// restores the previous entry before the exception leaves the method.
					try 
					{
						// The lookup and the store share one lock, so two callers for the same key
						// cannot both find it free. The stored wrapper casts to the concrete
						// request type, so a request of another type dispatched under this key
						// throws InvalidCastException.
						lock (this.registrationList.registrationLock)
						{
							// A missing key leaves oldHandler null. The test below checks for
							// null, not for the key being present, so a key whose entry was rolled
							// back to null counts as free again.
							this.registrationList.requestRegistrations.TryGetValue(Key, out oldHandler);

							// This instance shouldn't already exist in the dictionary if this was called correctly.
							if (oldHandler != null)
							{
								// This is thrown inside the try, so the catch writes the existing
								// handler back unchanged and the earlier registration stays in
								// effect.
								throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
							}

							// Store updated handler
							this.registrationList.requestRegistrations[Key] =
								(request, requestMetadata) => newHandler((Requests.Smc.AsyncCommandWithArgumentsRequest)request, requestMetadata);

						}

						// This runs outside the lock so the server call does not hold up other
						// registrations. The handler is already stored, so it is in place before
						// the server can route a request for this key. The key's own parts are
						// sent, so the server's record matches the local entry.
						this.sendHelper.ServerRegister(new RegisterRequest(Key.Opcode, Key.Subcode, Key.ContextKey, 176213169));
					}
					catch
					{
						// This catches every exception type, so a failed server call never leaves
						// the new handler behind without a matching server registration.
						lock (this.registrationList.registrationLock)
						{
							// This writes the previous value back instead of removing the key.
							// After a failed server call it leaves a null entry, which the null
							// test above treats as unregistered.
							this.registrationList.requestRegistrations[Key] = oldHandler;
						}
						// A bare throw keeps the original stack trace for the caller.
						throw;
					}
				}

				/// <summary>
				/// Registers new SmcAsyncGetDrivePortNumberRequest with new handler. Throws if a handler is already registered.
				/// </summary>
				public void SmcAsyncGetDrivePortNumber(
					Func<Requests.Smc.AsyncGetDrivePortNumberRequest, RequestMetadata, Requests.Smc.AsyncGetDrivePortNumberResponse> newHandler, int contextKey)
				{
					// Subcode 109. The steps are the same as above: check and store under the
					// lock, tell the server, then restore the old entry on any failure.
					var Key = new RoutingKey(3, 109, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try 
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(Key, out oldHandler);

							// This instance shouldn't already exist in the dictionary if this was called correctly.
							if (oldHandler != null)
							{
								throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
							}

							// Store updated handler
							this.registrationList.requestRegistrations[Key] =
								(request, requestMetadata) => newHandler((Requests.Smc.AsyncGetDrivePortNumberRequest)request, requestMetadata);

						}

						this.sendHelper.ServerRegister(new RegisterRequest(Key.Opcode, Key.Subcode, Key.ContextKey, -1087349886));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations[Key] = oldHandler;
						}
						throw;
					}
				}

				/// <summary>
				/// Registers new SmcAsyncGetAliveAxesMaskRequest with new handler. Throws if a handler is already registered.
				/// </summary>
				public void SmcAsyncGetAliveAxesMask(
					Func<Requests.Smc.AsyncGetAliveAxesMaskRequest, RequestMetadata, Requests.Smc.AsyncGetAliveAxesMaskResponse> newHandler, int contextKey)
				{
					// Subcode 110. The handler is stored before the server is told, and the old
					// entry is restored if either step throws.
					var Key = new RoutingKey(3, 110, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try 
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(Key, out oldHandler);

							// This instance shouldn't already exist in the dictionary if this was called correctly.
							if (oldHandler != null)
							{
								throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
							}

							// Store updated handler
							this.registrationList.requestRegistrations[Key] =
								(request, requestMetadata) => newHandler((Requests.Smc.AsyncGetAliveAxesMaskRequest)request, requestMetadata);

						}

						this.sendHelper.ServerRegister(new RegisterRequest(Key.Opcode, Key.Subcode, Key.ContextKey, 1893108794));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations[Key] = oldHandler;
						}
						throw;
					}
				}

				/// <summary>
				/// Registers new SmcAsyncGetNumberOfAliveNodesRequest with new handler. Throws if a handler is already registered.
				/// </summary>
				public void SmcAsyncGetNumberOfAliveNodes(
					Func<Requests.Smc.AsyncGetNumberOfAliveNodesRequest, RequestMetadata, Requests.Smc.AsyncGetNumberOfAliveNodesResponse> newHandler, int contextKey)
				{
					// Subcode 111. A second registration with the same context key throws, and the
					// first handler is left unchanged.
					var Key = new RoutingKey(3, 111, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try 
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(Key, out oldHandler);

							// This instance shouldn't already exist in the dictionary if this was called correctly.
							if (oldHandler != null)
							{
								throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
							}

							// Store updated handler
							this.registrationList.requestRegistrations[Key] =
								(request, requestMetadata) => newHandler((Requests.Smc.AsyncGetNumberOfAliveNodesRequest)request, requestMetadata);

						}

						this.sendHelper.ServerRegister(new RegisterRequest(Key.Opcode, Key.Subcode, Key.ContextKey, -22806351));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations[Key] = oldHandler;
						}
						throw;
					}
				}

				/// <summary>
				/// Registers new SmcAsyncCardSendCommandRequest with new handler. Throws if a handler is already registered.
				/// </summary>
				public void SmcAsyncCardSendCommand(
					Func<Requests.Smc.AsyncCardSendCommandRequest, RequestMetadata, Requests.Smc.AsyncCardSendCommandResponse> newHandler, int contextKey)
				{
					// Subcode 112. The same contextKey under another subcode is a separate key and
					// does not collide with this one.
					var Key = new RoutingKey(3, 112, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try 
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(Key, out oldHandler);

							// This instance shouldn't already exist in the dictionary if this was called correctly.
							if (oldHandler != null)
							{
								throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
							}

							// Store updated handler
							this.registrationList.requestRegistrations[Key] =
								(request, requestMetadata) => newHandler((Requests.Smc.AsyncCardSendCommandRequest)request, requestMetadata);

						}

						this.sendHelper.ServerRegister(new RegisterRequest(Key.Opcode, Key.Subcode, Key.ContextKey, -244415649));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations[Key] = oldHandler;
						}
						throw;
					}
				}

				/// <summary>
				/// Registers new SmcAsyncCardWriteFirmwareRequest with new handler. Throws if a handler is already registered.
				/// </summary>
				public void SmcAsyncCardWriteFirmware(
					Func<Requests.Smc.AsyncCardWriteFirmwareRequest, RequestMetadata, Requests.Smc.AsyncCardWriteFirmwareResponse> newHandler, int contextKey)
				{
					// Subcode 113. The server registration happens outside the lock, and a failure
					// there puts the old entry back.
					var Key = new RoutingKey(3, 113, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try 
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(Key, out oldHandler);

							// This instance shouldn't already exist in the dictionary if this was called correctly.
							if (oldHandler != null)
							{
								throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
							}

							// Store updated handler
							this.registrationList.requestRegistrations[Key] =
								(request, requestMetadata) => newHandler((Requests.Smc.AsyncCardWriteFirmwareRequest)request, requestMetadata);

						}

						this.sendHelper.ServerRegister(new RegisterRequest(Key.Opcode, Key.Subcode, Key.ContextKey, 205151373));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations[Key] = oldHandler;
						}
						throw;
					}
				}

				/// <summary>
				/// Registers new SmcStatusGetDriveTimersRequest with new handler. Throws if a handler is already registered.
				/// </summary>
				public void SmcStatusGetDriveTimers(
					Func<Requests.Smc.StatusGetDriveTimersRequest, RequestMetadata, Requests.Smc.StatusGetDriveTimersResponse> newHandler, int contextKey)
				{
					// Subcode 114. The duplicate test and the store happen together under the
					// registration lock.
					var Key = new RoutingKey(3, 114, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try 
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(Key, out oldHandler);

							// This instance shouldn't already exist in the dictionary if this was called correctly.
							if (oldHandler != null)
							{
								throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
							}

							// Store updated handler
							this.registrationList.requestRegistrations[Key] =
								(request, requestMetadata) => newHandler((Requests.Smc.StatusGetDriveTimersRequest)request, requestMetadata);

						}

						this.sendHelper.ServerRegister(new RegisterRequest(Key.Opcode, Key.Subcode, Key.ContextKey, -2001061629));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations[Key] = oldHandler;
						}
						throw;
					}
				}

				/// <summary>
				/// Registers new SmcResetSetVirtualDriveConfigurationRequest with new handler. Throws if a handler is already registered.
				/// </summary>
				public void SmcResetSetVirtualDriveConfiguration(
					Func<Requests.Smc.ResetSetVirtualDriveConfigurationRequest, RequestMetadata, Requests.Smc.ResetSetVirtualDriveConfigurationResponse> newHandler, int contextKey)
				{
					// Subcode 115. A failed server call leaves a null entry, so calling this again
					// with the same context key is allowed.
					var Key = new RoutingKey(3, 115, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try 
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(Key, out oldHandler);

							// This instance shouldn't already exist in the dictionary if this was called correctly.
							if (oldHandler != null)
							{
								throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
							}

							// Store updated handler
							this.registrationList.requestRegistrations[Key] =
								(request, requestMetadata) => newHandler((Requests.Smc.ResetSetVirtualDriveConfigurationRequest)request, requestMetadata);

						}

						this.sendHelper.ServerRegister(new RegisterRequest(Key.Opcode, Key.Subcode, Key.ContextKey, 1849369171));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations[Key] = oldHandler;
						}
						throw;
					}
				}

				/// <summary>
				/// Registers new SmcDriveMemoryReadRequest with new handler. Throws if a handler is already registered.
				/// </summary>
				public void SmcDriveMemoryRead(
					Func<Requests.Smc.DriveMemoryReadRequest, RequestMetadata, Requests.Smc.DriveMemoryReadResponse> newHandler, int contextKey)
				{
					// Subcode 117. Each request type needs its own subcode, otherwise
					// registrations would collide or casts would fail on dispatch.
					var Key = new RoutingKey(3, 117, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try 
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(Key, out oldHandler);

							// This instance shouldn't already exist in the dictionary if this was called correctly.
							if (oldHandler != null)
							{
								throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
							}

							// Store updated handler
							this.registrationList.requestRegistrations[Key] =
								(request, requestMetadata) => newHandler((Requests.Smc.DriveMemoryReadRequest)request, requestMetadata);

						}

						this.sendHelper.ServerRegister(new RegisterRequest(Key.Opcode, Key.Subcode, Key.ContextKey, 1019999303));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations[Key] = oldHandler;
						}
						throw;
					}
				}

				/// <summary>
				/// Registers new SmcDriveMemoryWriteRequest with new handler. Throws if a handler is already registered.
				/// </summary>
				public void SmcDriveMemoryWrite(
					Func<Requests.Smc.DriveMemoryWriteRequest, RequestMetadata, Requests.Smc.DriveMemoryWriteResponse> newHandler, int contextKey)
				{
					// Subcode 118. The wrapper stored below casts incoming requests to
					// DriveMemoryWriteRequest.
					var Key = new RoutingKey(3, 118, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try 
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(Key, out oldHandler);

							// This instance shouldn't already exist in the dictionary if this was called correctly.
							if (oldHandler != null)
							{
								throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
							}

							// Store updated handler
							this.registrationList.requestRegistrations[Key] =
								(request, requestMetadata) => newHandler((Requests.Smc.DriveMemoryWriteRequest)request, requestMetadata);

						}

						this.sendHelper.ServerRegister(new RegisterRequest(Key.Opcode, Key.Subcode, Key.ContextKey, 498360606));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations[Key] = oldHandler;
						}
						throw;
					}
				}

				/// <summary>
				/// Registers new SmcFlashParameterGetRequest with new handler. Throws if a handler is already registered.
				/// </summary>
				public void SmcFlashParameterGet(
					Func<Requests.Smc.FlashParameterGetRequest, RequestMetadata, Requests.Smc.FlashParameterGetResponse> newHandler, int contextKey)
				{
					// Subcode 119. The same rollback applies: any exception restores the previous
					// entry and is rethrown.
					var Key = new RoutingKey(3, 119, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try 
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(Key, out oldHandler);

							// This instance shouldn't already exist in the dictionary if this was called correctly.
							if (oldHandler != null)
							{
								throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
							}

							// Store updated handler
							this.registrationList.requestRegistrations[Key] =
								(request, requestMetadata) => newHandler((Requests.Smc.FlashParameterGetRequest)request, requestMetadata);

						}

						this.sendHelper.ServerRegister(new RegisterRequest(Key.Opcode, Key.Subcode, Key.ContextKey, 861762347));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations[Key] = oldHandler;
						}
						throw;
					}
				}

				/// <summary>
				/// Registers new SmcFlashParameterSetRequest with new handler. Throws if a handler is already registered.
				/// </summary>
				public void SmcFlashParameterSet(
					Func<Requests.Smc.FlashParameterSetRequest, RequestMetadata, Requests.Smc.FlashParameterSetResponse> newHandler, int contextKey)
				{
					// Subcode 120. A duplicate throws before the server is contacted, because the
					// check runs first.
					var Key = new RoutingKey(3, 120, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try 
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(Key, out oldHandler);

							// This instance shouldn't already exist in the dictionary if this was called correctly.
							if (oldHandler != null)
							{
								throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
							}

							// Store updated handler
							this.registrationList.requestRegistrations[Key] =
								(request, requestMetadata) => newHandler((Requests.Smc.FlashParameterSetRequest)request, requestMetadata);

						}

						this.sendHelper.ServerRegister(new RegisterRequest(Key.Opcode, Key.Subcode, Key.ContextKey, -1655250986));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations[Key] = oldHandler;
						}
						throw;
					}
				}

				/// <summary>
				/// Registers new SmcFlashParameterCommitRequest with new handler. Throws if a handler is already registered.
				/// </summary>
				public void SmcFlashParameterCommit(
					Func<Requests.Smc.FlashParameterCommitRequest, RequestMetadata, Requests.Smc.FlashParameterCommitResponse> newHandler, int contextKey)
				{
					// Subcode 121. The handler is in the dictionary before the server learns of
					// the key.
					var Key = new RoutingKey(3, 121, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try 
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(Key, out oldHandler);

							// This instance shouldn't already exist in the dictionary if this was called correctly.
							if (oldHandler != null)
							{
								throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
							}

							// Store updated handler
							this.registrationList.requestRegistrations[Key] =
								(request, requestMetadata) => newHandler((Requests.Smc.FlashParameterCommitRequest)request, requestMetadata);

						}

						this.sendHelper.ServerRegister(new RegisterRequest(Key.Opcode, Key.Subcode, Key.ContextKey, -752924908));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations[Key] = oldHandler;
						}
						throw;
					}
				}

				/// <summary>
				/// Registers new SmcAsyncDriveMemoryReadRequest with new handler. Throws if a handler is already registered.
				/// </summary>
				public void SmcAsyncDriveMemoryRead(
					Func<Requests.Smc.AsyncDriveMemoryReadRequest, RequestMetadata, Requests.Smc.AsyncDriveMemoryReadResponse> newHandler, int contextKey)
				{
					// Subcode 122. This is separate from the synchronous memory read on 117, so
					// each can have its own handler under the same context key.
					var Key = new RoutingKey(3, 122, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try 
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(Key, out oldHandler);

							// This instance shouldn't already exist in the dictionary if this was called correctly.
							if (oldHandler != null)
							{
								throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
							}

							// Store updated handler
							this.registrationList.requestRegistrations[Key] =
								(request, requestMetadata) => newHandler((Requests.Smc.AsyncDriveMemoryReadRequest)request, requestMetadata);

						}

						this.sendHelper.ServerRegister(new RegisterRequest(Key.Opcode, Key.Subcode, Key.ContextKey, 752765534));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations[Key] = oldHandler;
						}
						throw;
					}
				}

				/// <summary>
				/// Registers new SmcAsyncDriveMemoryWriteRequest with new handler. Throws if a handler is already registered.
				/// </summary>
				public void SmcAsyncDriveMemoryWrite(
					Func<Requests.Smc.AsyncDriveMemoryWriteRequest, RequestMetadata, Requests.Smc.AsyncDriveMemoryWriteResponse> newHandler, int contextKey)
				{
					// Subcode 123. This is separate from the synchronous memory write on 118.
					var Key = new RoutingKey(3, 123, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try 
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(Key, out oldHandler);

							// This instance shouldn't already exist in the dictionary if this was called correctly.
							if (oldHandler != null)
							{
								throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
							}

							// Store updated handler
							this.registrationList.requestRegistrations[Key] =
								(request, requestMetadata) => newHandler((Requests.Smc.AsyncDriveMemoryWriteRequest)request, requestMetadata);

						}

						this.sendHelper.ServerRegister(new RegisterRequest(Key.Opcode, Key.Subcode, Key.ContextKey, 1760655133));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations[Key] = oldHandler;
						}
						throw;
					}
				}

				/// <summary>
				/// Registers new SmcAsyncFlashParameterGetRequest with new handler. Throws if a handler is already registered.
				/// </summary>
				public void SmcAsyncFlashParameterGet(
					Func<Requests.Smc.AsyncFlashParameterGetRequest, RequestMetadata, Requests.Smc.AsyncFlashParameterGetResponse> newHandler, int contextKey)
				{
					// Subcode 124. This is separate from the synchronous flash parameter get on
					// 119.
					var Key = new RoutingKey(3, 124, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try 
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(Key, out oldHandler);

							// This instance shouldn't already exist in the dictionary if this was called correctly.
							if (oldHandler != null)
							{
								throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
							}

							// Store updated handler
							this.registrationList.requestRegistrations[Key] =
								(request, requestMetadata) => newHandler((Requests.Smc.AsyncFlashParameterGetRequest)request, requestMetadata);

						}

						this.sendHelper.ServerRegister(new RegisterRequest(Key.Opcode, Key.Subcode, Key.ContextKey, 400722770));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations[Key] = oldHandler;
						}
						throw;
					}
				}

				/// <summary>
				/// Registers new SmcAsyncFlashParameterSetRequest with new handler. Throws if a handler is already registered.
				/// </summary>
				public void SmcAsyncFlashParameterSet(
					Func<Requests.Smc.AsyncFlashParameterSetRequest, RequestMetadata, Requests.Smc.AsyncFlashParameterSetResponse> newHandler, int contextKey)
				{
					// Subcode 125. This is separate from the synchronous flash parameter set on
					// 120. The same store, register and rollback order applies.
					var Key = new RoutingKey(3, 125, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try 
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(Key, out oldHandler);

							// This instance shouldn't already exist in the dictionary if this was called correctly.
							if (oldHandler != null)
							{
								throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
							}

							// Store updated handler
							this.registrationList.requestRegistrations[Key] =
								(request, requestMetadata) => newHandler((Requests.Smc.AsyncFlashParameterSetRequest)request, requestMetadata);

						}

						this.sendHelper.ServerRegister(new RegisterRequest(Key.Opcode, Key.Subcode, Key.ContextKey, 1444679901));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations[Key] = oldHandler;
						}
						throw;
					}
				}

			}

		}

	}

}
