using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Requests.CompilerUtilities;
using Garvaren.Automation1.Communication.Requests.Log;
using Garvaren.Automation1.Communication.Requests.Ethercat;
using Garvaren.Automation1.Communication.Requests.Server;
using Garvaren.Automation1.Communication.Requests.Smc;
using System.Collections.Generic;

namespace Garvaren.Automation1.Communication
{
	/// <summary>
	/// Requester helps to send out requests using the Communication class. It holds the registration list that is
	/// necessary for the Communication class to function.
	/// </summary>
	public sealed partial class Requester
	{
		/// <summary>
		/// Helps to register request callbacks.
		/// </summary>
		public sealed partial class RegistrationList
		{
			/// <summary>
			/// Helper class for registering with the Registration List and Communication.
			/// </summary>
			public sealed partial class RegisterHelper
			{
				/// <summary>
				/// Registers a new handler for request Opcode = 13 and Subcode = 1.
				/// </summary>
				/// <param name="newHandler">The new handler to use.</param>
				/// <param name="contextKey">The context to use. Use '0' for all contexts.</param>
				public void CompilerUtilitiesProgramAutomationGetAutoIncludeFilePaths(
					System.Func<ProgramAutomationGetAutoIncludeFilePathsRequest, RequestMetadata, ProgramAutomationGetAutoIncludeFilePathsResponse> newHandler,
					int contextKey)
				{
					// The routing key is the triple of opcode, subcode and context. A contextKey
					// of 0 registers for all contexts, and any other value is a separate key, so 0
					// and 5 can each hold their own handler.
					var routingKey = new RoutingKey(13, 1, contextKey);

					// oldHandler starts as null and stays null when the key is absent, because
					// TryGetValue sets its out value to the default when nothing is found.
					System.Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

					lock (registrationList.registrationLock)
					{
						// The lookup, the duplicate check and the insert all sit inside one lock,
						// so two threads registering the same routing key cannot both get past the
						// check.
						registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
						// Only one handler may exist per opcode, subcode and context triple. A
						// second registration for the same key throws and leaves the first handler
						// in place.
						if (oldHandler != null)
						{
							throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
						}

						// The typed handler is stored behind an untyped wrapper so that one table
						// can hold every request type. The cast throws InvalidCastException if a
						// request of another type is ever dispatched under this key.
						registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((ProgramAutomationGetAutoIncludeFilePathsRequest)request, requestMetadata);
					}

					try
					{
						// The local entry goes in before the server is told, so a request the
						// server routes here right after it accepts the registration already finds
						// a handler. The lock is not held across this call, so other registrations
						// and lookups are not blocked while it runs.
						sendHelper.ServerRegister(new RegisterRequest((short)routingKey.Opcode, (short)routingKey.Subcode, routingKey.ContextKey, -156746862));
					}
					catch
					{
						lock (registrationList.registrationLock)
						{
							// oldHandler is always null here, because a non-null value made the
							// method throw before the insert. A null value passes the duplicate
							// check in the same way as a missing key.
							registrationList.requestRegistrations[routingKey] = oldHandler;
						}

						throw;
					}
				}

				/// <summary>
				/// Registers a new handler for request Opcode = 13 and Subcode = 2.
				/// </summary>
				/// <param name="newHandler">The new handler to use.</param>
				/// <param name="contextKey">The context to use. Use '0' for all contexts.</param>
				public void CompilerUtilitiesProgramAutomationGetAutoImportFilePaths(
					System.Func<ProgramAutomationGetAutoImportFilePathsRequest, RequestMetadata, ProgramAutomationGetAutoImportFilePathsResponse> newHandler,
					int contextKey)
				{
					var routingKey = new RoutingKey(13, 2, contextKey);

					System.Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

					lock (registrationList.registrationLock)
					{
						// The duplicate check holds here as well: an existing non-null entry for
						// opcode 13 subcode 2 in this context throws before anything is changed.
						registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
						if (oldHandler != null)
						{
							throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
						}

						registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((ProgramAutomationGetAutoImportFilePathsRequest)request, requestMetadata);
					}

					try
					{
						// The rule matches the opcode 13 subcode 1 method: the local entry is
						// added first, the server is told second, and the entry is rolled back on
						// failure.
						sendHelper.ServerRegister(new RegisterRequest((short)routingKey.Opcode, (short)routingKey.Subcode, routingKey.ContextKey, 371150956));
					}
					catch
					{
						lock (registrationList.registrationLock)
						{
							registrationList.requestRegistrations[routingKey] = oldHandler;
						}

						throw;
					}
				}

				/// <summary>
				/// Registers a new handler for request Opcode = 14 and Subcode = 1.
				/// </summary>
				/// <param name="newHandler">The new handler to use.</param>
				/// <param name="contextKey">The context to use. Use '0' for all contexts.</param>
				public void LogCallbackClear(
					System.Func<CallbackClearRequest, RequestMetadata, CallbackClearResponse> newHandler,
					int contextKey)
				{
					var routingKey = new RoutingKey(14, 1, contextKey);

					System.Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

					lock (registrationList.registrationLock)
					{
						// The duplicate check holds here as well: an existing non-null entry for
						// opcode 14 subcode 1 in this context throws before anything is changed.
						registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
						if (oldHandler != null)
						{
							throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
						}

						registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((CallbackClearRequest)request, requestMetadata);
					}

					try
					{
						// The opcode 14 subcode 1 registration is sent with the same ordering and
						// rollback as the other register methods.
						sendHelper.ServerRegister(new RegisterRequest((short)routingKey.Opcode, (short)routingKey.Subcode, routingKey.ContextKey, -1352497567));
					}
					catch
					{
						lock (registrationList.registrationLock)
						{
							registrationList.requestRegistrations[routingKey] = oldHandler;
						}

						throw;
					}
				}

				/// <summary>
				/// Registers a new handler for request Opcode = 14 and Subcode = 2.
				/// </summary>
				/// <param name="newHandler">The new handler to use.</param>
				/// <param name="contextKey">The context to use. Use '0' for all contexts.</param>
				public void LogSequencingClear(
					System.Func<SequencingClearRequest, RequestMetadata, SequencingClearResponse> newHandler,
					int contextKey)
				{
					var routingKey = new RoutingKey(14, 2, contextKey);

					System.Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

					lock (registrationList.registrationLock)
					{
						// The duplicate check holds here as well: an existing non-null entry for
						// opcode 14 subcode 2 in this context throws before anything is changed.
						registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
						if (oldHandler != null)
						{
							throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
						}

						registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((SequencingClearRequest)request, requestMetadata);
					}

					try
					{
						sendHelper.ServerRegister(new RegisterRequest((short)routingKey.Opcode, (short)routingKey.Subcode, routingKey.ContextKey, -1981863743));
					}
					catch
					{
						lock (registrationList.registrationLock)
						{
							registrationList.requestRegistrations[routingKey] = oldHandler;
						}

						throw;
					}
				}

				/// <summary>
				/// Registers a new handler for request Opcode = 15 and Subcode = 1.
				/// </summary>
				/// <param name="newHandler">The new handler to use.</param>
				/// <param name="contextKey">The context to use. Use '0' for all contexts.</param>
				public void EthercatStartEthercatProcess(
					System.Func<StartEthercatProcessRequest, RequestMetadata, StartEthercatProcessResponse> newHandler,
					int contextKey)
				{
					var routingKey = new RoutingKey(15, 1, contextKey);

					System.Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

					lock (registrationList.registrationLock)
					{
						// The duplicate check holds here as well: an existing non-null entry for
						// opcode 15 subcode 1 in this context throws before anything is changed.
						registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
						if (oldHandler != null)
						{
							throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
						}

						registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((StartEthercatProcessRequest)request, requestMetadata);
					}

					try
					{
						// The opcode 15 subcode 1 registration is sent with the same ordering and
						// rollback as the other register methods.
						sendHelper.ServerRegister(new RegisterRequest((short)routingKey.Opcode, (short)routingKey.Subcode, routingKey.ContextKey, -557003218));
					}
					catch
					{
						lock (registrationList.registrationLock)
						{
							registrationList.requestRegistrations[routingKey] = oldHandler;
						}

						throw;
					}
				}

				/// <summary>
				/// Registers a new handler for request Opcode = 15 and Subcode = 2.
				/// </summary>
				/// <param name="newHandler">The new handler to use.</param>
				/// <param name="contextKey">The context to use. Use '0' for all contexts.</param>
				public void EthercatStopEthercatProcess(
					System.Func<StopEthercatProcessRequest, RequestMetadata, StopEthercatProcessResponse> newHandler,
					int contextKey)
				{
					var routingKey = new RoutingKey(15, 2, contextKey);

					System.Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

					lock (registrationList.registrationLock)
					{
						// The duplicate check holds here as well: an existing non-null entry for
						// opcode 15 subcode 2 in this context throws before anything is changed.
						registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
						if (oldHandler != null)
						{
							throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
						}

						registrationList.requestRegistrations[routingKey] = (request, requestMetadata) => newHandler((StopEthercatProcessRequest)request, requestMetadata);
					}

					try
					{
						// The opcode 15 subcode 2 registration is sent with the same ordering and
						// rollback as the other register methods.
						sendHelper.ServerRegister(new RegisterRequest((short)routingKey.Opcode, (short)routingKey.Subcode, routingKey.ContextKey, -1209859615));
					}
					catch
					{
						lock (registrationList.registrationLock)
						{
							registrationList.requestRegistrations[routingKey] = oldHandler;
						}

						throw;
					}
				}

			} // class RegisterHelper

			/// <summary>
			/// Helper class for unregistering with the Registration List and Communication.
			/// </summary>
			public sealed partial class UnregisterHelper
			{
				/// <summary>
				/// The table and lock are shared with the register side through this reference, so
				/// both helpers see and guard the same registrations.
				/// </summary>
				private readonly RegistrationList registrationList;
				private readonly SendHelper sendHelper;

				internal UnregisterHelper(RegistrationList registrationList, SendHelper sendHelper)
				{
					// Both dependencies are required. A null argument fails at construction rather
					// than on the first unregister.
					this.registrationList = registrationList ?? throw new System.ArgumentNullException(nameof(registrationList));
					this.sendHelper = sendHelper ?? throw new System.ArgumentNullException(nameof(sendHelper));
				}

				/// <summary>
				/// Unregisters any existing handler for request Opcode = 2 and Subcode = 1.
				/// </summary>
				/// <param name="contextKey">The context to use. Use '0' for all contexts.</param>
				public void ServerRegister(
					int contextKey)
				{
					// An unregister removes only the entry for this exact context. Unregistering
					// with context 0 does not touch handlers registered under specific contexts.
					var routingKey = new RoutingKey(2, 1, contextKey);

					System.Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

					lock (registrationList.registrationLock)
					{
						// The previous handler is captured under the same lock as the removal, so
						// the rollback restores exactly what this call took out.
						registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
						// Removing a key that is not present is a no-op, so unregistering when
						// nothing was registered does not throw locally.
						registrationList.requestRegistrations.Remove(routingKey);
					}

					try
					{
					}
					catch
					{
						lock (registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}

						throw;
					}
				}

				/// <summary>
				/// Unregisters any existing handler for request Opcode = 2 and Subcode = 2.
				/// </summary>
				/// <param name="contextKey">The context to use. Use '0' for all contexts.</param>
				public void ServerUnregister(
					int contextKey)
				{
					var routingKey = new RoutingKey(2, 2, contextKey);

					System.Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

					lock (registrationList.registrationLock)
					{
						registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
						registrationList.requestRegistrations.Remove(routingKey);
					}

					try
					{
					}
					catch
					{
						lock (registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}

						throw;
					}
				}

				/// <summary>
				/// Unregisters any existing handler for request Opcode = 2 and Subcode = 3.
				/// </summary>
				/// <param name="contextKey">The context to use. Use '0' for all contexts.</param>
				public void ServerGetClients(
					int contextKey)
				{
					var routingKey = new RoutingKey(2, 3, contextKey);

					System.Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

					lock (registrationList.registrationLock)
					{
						registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
						registrationList.requestRegistrations.Remove(routingKey);
					}

					try
					{
					}
					catch
					{
						lock (registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}

						throw;
					}
				}

				/// <summary>
				/// Unregisters any existing handler for request Opcode = 2 and Subcode = 4.
				/// </summary>
				/// <param name="contextKey">The context to use. Use '0' for all contexts.</param>
				public void ServerGetAvailableHyperWireCards(
					int contextKey)
				{
					var routingKey = new RoutingKey(2, 4, contextKey);

					System.Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

					lock (registrationList.registrationLock)
					{
						registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
						registrationList.requestRegistrations.Remove(routingKey);
					}

					try
					{
					}
					catch
					{
						lock (registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}

						throw;
					}
				}

				/// <summary>
				/// Unregisters any existing handler for request Opcode = 2 and Subcode = 5.
				/// </summary>
				/// <param name="contextKey">The context to use. Use '0' for all contexts.</param>
				public void ServerGetAllClientPermissions(
					int contextKey)
				{
					var routingKey = new RoutingKey(2, 5, contextKey);

					System.Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

					lock (registrationList.registrationLock)
					{
						registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
						registrationList.requestRegistrations.Remove(routingKey);
					}

					try
					{
					}
					catch
					{
						lock (registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}

						throw;
					}
				}

				/// <summary>
				/// Unregisters any existing handler for request Opcode = 2 and Subcode = 6.
				/// </summary>
				/// <param name="contextKey">The context to use. Use '0' for all contexts.</param>
				public void ServerGetMyClientPermissions(
					int contextKey)
				{
					var routingKey = new RoutingKey(2, 6, contextKey);

					System.Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

					lock (registrationList.registrationLock)
					{
						registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
						registrationList.requestRegistrations.Remove(routingKey);
					}

					try
					{
					}
					catch
					{
						lock (registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}

						throw;
					}
				}

				/// <summary>
				/// Unregisters any existing handler for request Opcode = 2 and Subcode = 7.
				/// </summary>
				/// <param name="contextKey">The context to use. Use '0' for all contexts.</param>
				public void ServerGetAccessControlStatus(
					int contextKey)
				{
					var routingKey = new RoutingKey(2, 7, contextKey);

					System.Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

					lock (registrationList.registrationLock)
					{
						registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
						registrationList.requestRegistrations.Remove(routingKey);
					}

					try
					{
					}
					catch
					{
						lock (registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}

						throw;
					}
				}

				/// <summary>
				/// Unregisters any existing handler for request Opcode = 2 and Subcode = 8.
				/// </summary>
				/// <param name="contextKey">The context to use. Use '0' for all contexts.</param>
				public void ServerGetDomainInformation(
					int contextKey)
				{
					var routingKey = new RoutingKey(2, 8, contextKey);

					System.Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

					lock (registrationList.registrationLock)
					{
						registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
						registrationList.requestRegistrations.Remove(routingKey);
					}

					try
					{
					}
					catch
					{
						lock (registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}

						throw;
					}
				}

				/// <summary>
				/// Unregisters any existing handler for request Opcode = 2 and Subcode = 9.
				/// </summary>
				/// <param name="contextKey">The context to use. Use '0' for all contexts.</param>
				public void ServerSetDateTimeInformation(
					int contextKey)
				{
					var routingKey = new RoutingKey(2, 9, contextKey);

					System.Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

					lock (registrationList.registrationLock)
					{
						registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
						registrationList.requestRegistrations.Remove(routingKey);
					}

					try
					{
					}
					catch
					{
						lock (registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}

						throw;
					}
				}

				/// <summary>
				/// Unregisters any existing handler for request Opcode = 2 and Subcode = 10.
				/// </summary>
				/// <param name="contextKey">The context to use. Use '0' for all contexts.</param>
				public void ServerGetDateTimeInformation(
					int contextKey)
				{
					var routingKey = new RoutingKey(2, 10, contextKey);

					System.Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

					lock (registrationList.registrationLock)
					{
						registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
						registrationList.requestRegistrations.Remove(routingKey);
					}

					try
					{
					}
					catch
					{
						lock (registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}

						throw;
					}
				}

				/// <summary>
				/// Unregisters any existing handler for request Opcode = 2 and Subcode = 11.
				/// </summary>
				/// <param name="contextKey">The context to use. Use '0' for all contexts.</param>
				public void ServerConvertToDateTimeInformation(
					int contextKey)
				{
					var routingKey = new RoutingKey(2, 11, contextKey);

					System.Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

					lock (registrationList.registrationLock)
					{
						registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
						registrationList.requestRegistrations.Remove(routingKey);
					}

					try
					{
					}
					catch
					{
						lock (registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}

						throw;
					}
				}

				/// <summary>
				/// Unregisters any existing handler for request Opcode = 2 and Subcode = 12.
				/// </summary>
				/// <param name="contextKey">The context to use. Use '0' for all contexts.</param>
				public void ServerSetTimeZone(
					int contextKey)
				{
					var routingKey = new RoutingKey(2, 12, contextKey);

					System.Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

					lock (registrationList.registrationLock)
					{
						registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
						registrationList.requestRegistrations.Remove(routingKey);
					}

					try
					{
					}
					catch
					{
						lock (registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}

						throw;
					}
				}

				/// <summary>
				/// Unregisters any existing handler for request Opcode = 2 and Subcode = 13.
				/// </summary>
				/// <param name="contextKey">The context to use. Use '0' for all contexts.</param>
				public void ServerLogCommunicationClear(
					int contextKey)
				{
					var routingKey = new RoutingKey(2, 13, contextKey);

					System.Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

					lock (registrationList.registrationLock)
					{
						registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
						registrationList.requestRegistrations.Remove(routingKey);
					}

					try
					{
					}
					catch
					{
						lock (registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}

						throw;
					}
				}

				/// <summary>
				/// Unregisters any existing handler for request Opcode = 3 and Subcode = 1.
				/// </summary>
				/// <param name="contextKey">The context to use. Use '0' for all contexts.</param>
				public void SmcStop(
					int contextKey)
				{
					var routingKey = new RoutingKey(3, 1, contextKey);

					System.Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

					lock (registrationList.registrationLock)
					{
						registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
						registrationList.requestRegistrations.Remove(routingKey);
					}

					try
					{
						// The local entry is removed before the server is told, so no request is
						// dispatched to the old handler while the unregister is in flight. The
						// server is told even when no local handler existed.
						sendHelper.ServerUnregister(new UnregisterRequest((short)routingKey.Opcode, (short)routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						// The restore takes the lock again because other threads may have touched
						// the table while the server call ran without it.
						lock (registrationList.registrationLock)
						{
							// If nothing was registered before, the key is removed again rather
							// than set to null, leaving it absent as it was. Otherwise the
							// previous handler is reinstated.
							if (oldHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}

						throw;
					}
				}

				/// <summary>
				/// Unregisters any existing handler for request Opcode = 3 and Subcode = 5.
				/// </summary>
				/// <param name="contextKey">The context to use. Use '0' for all contexts.</param>
				public void SmcStatusGetItems(
					int contextKey)
				{
					var routingKey = new RoutingKey(3, 5, contextKey);

					System.Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

					lock (registrationList.registrationLock)
					{
						registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
						registrationList.requestRegistrations.Remove(routingKey);
					}

					try
					{
						// The opcode 3 subcode 5 unregister is sent with the same ordering and
						// rollback as the opcode 3 subcode 1 method.
						sendHelper.ServerUnregister(new UnregisterRequest((short)routingKey.Opcode, (short)routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}

						throw;
					}
				}

				/// <summary>
				/// Unregisters any existing handler for request Opcode = 3 and Subcode = 6.
				/// </summary>
				/// <param name="contextKey">The context to use. Use '0' for all contexts.</param>
				public void SmcStatusGetDriveInfoItems(
					int contextKey)
				{
					var routingKey = new RoutingKey(3, 6, contextKey);

					System.Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

					lock (registrationList.registrationLock)
					{
						registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
						registrationList.requestRegistrations.Remove(routingKey);
					}

					try
					{
						// The opcode 3 subcode 6 unregister is sent with the same ordering and
						// rollback as the opcode 3 subcode 1 method.
						sendHelper.ServerUnregister(new UnregisterRequest((short)routingKey.Opcode, (short)routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}

						throw;
					}
				}

				/// <summary>
				/// Unregisters any existing handler for request Opcode = 3 and Subcode = 7.
				/// </summary>
				/// <param name="contextKey">The context to use. Use '0' for all contexts.</param>
				public void SmcVariableGetGlobalReals(
					int contextKey)
				{
					var routingKey = new RoutingKey(3, 7, contextKey);

					System.Func<IRequest, RequestMetadata, IResponse> oldHandler = null;

					lock (registrationList.registrationLock)
					{
						registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
						registrationList.requestRegistrations.Remove(routingKey);
					}

					try
					{
						// The opcode 3 subcode 7 unregister is sent with the same ordering and
						// rollback as the opcode 3 subcode 1 method.
						sendHelper.ServerUnregister(new UnregisterRequest((short)routingKey.Opcode, (short)routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}

						throw;
					}
				}

			} // class UnregisterHelper
		} // class RegistrationList
	} // class Requester
} // namespace Garvaren.Automation1.Communication
