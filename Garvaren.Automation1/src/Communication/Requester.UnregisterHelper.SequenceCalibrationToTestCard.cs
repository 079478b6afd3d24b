/*
 * Removes the registrations for a group of server operations, each identified by a RoutingKey made
 * of opcode 8, a fixed subcode per method and the caller's context key. Every method runs the same
 * two phases. First, under registrationList.registrationLock, it takes out any stored handler and
 * deletes the entry from the local table. Then, with the lock released, it asks sendHelper to
 * unregister the same key on the server. If either phase throws, the catch block retakes the lock,
 * puts the saved handler back (or removes the key again when none was saved) and rethrows.
 * SequenceOnControllerStateChanged does this on eventRegistrations; every other method uses
 * requestRegistrations. Between the local removal and the end of the server call, other threads
 * that take the lock see the key as absent.
 */
using System;
using System.Collections.Generic;
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Requests.Server;

namespace Garvaren.Automation1.Communication
{
	public sealed partial class Requester
	{
		public sealed partial class RegistrationList
		{
			public sealed partial class UnregisterHelper
			{
				/// <summary>
				/// Unregisters subcode 3 for one context key, and sets the pattern the other
				/// methods repeat. It returns nothing. A normal return means the local entry is
				/// gone and the server call finished without throwing; any exception means the
				/// local table was rolled back first.
				/// </summary>
				public void SequenceAxisCalibration1DSendToSmc(System.Int32 contextKey)
				{
					// One operation can be registered under several context keys. For example,
					// contextKey 12 gives the key (8, 3, 12), and unregistering it leaves an entry
					// under (8, 3, 5) untouched.
					var routingKey = new RoutingKey(8, 3, contextKey); //_server / _sequenceAxisCalibration1DSendToSmc
					// Starts as null so the catch block can tell whether a handler was actually
					// taken out before the failure.
					Func<IRequest, RequestMetadata, IResponse> sendHandler = null;

					try
					{
						// Reading and removing in one locked block stops another thread from
						// registering or removing this key between the two steps.
						lock (registrationList.registrationLock)
						{
							//Server has a request and client response
							registrationList.requestRegistrations.TryGetValue(routingKey, out sendHandler);
							// Remove on a missing key just returns false, so unregistering
							// something never registered still goes on to the server call.
							registrationList.requestRegistrations.Remove(routingKey);
						}
						// Runs after the lock is released, so the round trip to the server does
						// not block other registration changes. The request is built from the
						// parts of the same routingKey used locally, so the server is asked to
						// drop the matching registration.
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						// Any exception lands here, whether it came from the locked block or from
						// the server call. The local table is rolled back before the exception
						// leaves the method.
						lock(registrationList.registrationLock)
						{
							// Null means no handler was stored under this key when it was read, or
							// the read never ran. In either case the rollback leaves the key
							// absent.
							if (sendHandler == null)
							{
								// Makes sure the key ends up absent. An entry put under this key
								// by another thread while the server call ran is removed here as
								// well.
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								// The indexer adds or overwrites, so the saved handler is back in
								// place even if the key was re-added in the meantime.
								registrationList.requestRegistrations[routingKey] = sendHandler;
							}
						}
						// A bare throw keeps the original exception and its stack trace for the
						// caller.
						throw;
					}
				}

				/// <summary>
				/// Same lookup, removal, server unregister and rollback as the subcode 3 method;
				/// only the subcode differs, giving keys of the form (8, 4, contextKey).
				/// </summary>
				public void SequenceAxisCalibration2DSendToSmc(System.Int32 contextKey)
				{
					var routingKey = new RoutingKey(8, 4, contextKey); //_server / _sequenceAxisCalibration2DSendToSmc
					Func<IRequest, RequestMetadata, IResponse> sendHandler = null;

					try
					{
						lock (registrationList.registrationLock)
						{
							//Server has a request and client response
							registrationList.requestRegistrations.TryGetValue(routingKey, out sendHandler);
							registrationList.requestRegistrations.Remove(routingKey);
						}
						// If the server rejects this request, the handler removed just above is
						// restored by the catch block before the exception reaches the caller.
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock(registrationList.registrationLock)
						{
							if (sendHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = sendHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 5 version of the pattern. A failure puts the table back as it was before
				/// the call, except for concurrent changes to this key made during the server call.
				/// </summary>
				public void SequenceGalvoCalibrationSendToSmc(System.Int32 contextKey)
				{
					var routingKey = new RoutingKey(8, 5, contextKey); //_server / _sequenceGalvoCalibrationSendToSmc
					Func<IRequest, RequestMetadata, IResponse> sendHandler = null;

					try
					{
						lock (registrationList.registrationLock)
						{
							//Server has a request and client response
							registrationList.requestRegistrations.TryGetValue(routingKey, out sendHandler);
							registrationList.requestRegistrations.Remove(routingKey);
						}
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock(registrationList.registrationLock)
						{
							if (sendHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = sendHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 6 version. Calling it twice for the same context key removes nothing
				/// locally the second time, but it still sends an unregister request to the server.
				/// </summary>
				public void SequenceTaskLoadBinary(System.Int32 contextKey)
				{
					var routingKey = new RoutingKey(8, 6, contextKey); //_server / _sequenceTaskLoadBinary
					Func<IRequest, RequestMetadata, IResponse> sendHandler = null;

					try
					{
						lock (registrationList.registrationLock)
						{
							//Server has a request and client response
							registrationList.requestRegistrations.TryGetValue(routingKey, out sendHandler);
							registrationList.requestRegistrations.Remove(routingKey);
						}
						// Reached whether or not a handler was found, so the server is always
						// asked, and a server-side failure still triggers the rollback.
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock(registrationList.registrationLock)
						{
							if (sendHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = sendHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 7 version. It keeps the same order: remove locally first, then tell the
				/// server.
				/// </summary>
				public void SequenceTaskLoadBinaryFile(System.Int32 contextKey)
				{
					var routingKey = new RoutingKey(8, 7, contextKey); //_server / _sequenceTaskLoadBinaryFile
					Func<IRequest, RequestMetadata, IResponse> sendHandler = null;

					try
					{
						lock (registrationList.registrationLock)
						{
							//Server has a request and client response
							registrationList.requestRegistrations.TryGetValue(routingKey, out sendHandler);
							registrationList.requestRegistrations.Remove(routingKey);
						}
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock(registrationList.registrationLock)
						{
							if (sendHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = sendHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 8 version. Opcode and subcode are both 8 here, so contextKey 3 gives the
				/// key (8, 8, 3).
				/// </summary>
				public void SequenceTaskRunBinary(System.Int32 contextKey)
				{
					var routingKey = new RoutingKey(8, 8, contextKey); //_server / _sequenceTaskRunBinary
					Func<IRequest, RequestMetadata, IResponse> sendHandler = null;

					try
					{
						lock (registrationList.registrationLock)
						{
							//Server has a request and client response
							registrationList.requestRegistrations.TryGetValue(routingKey, out sendHandler);
							registrationList.requestRegistrations.Remove(routingKey);
						}
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock(registrationList.registrationLock)
						{
							if (sendHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = sendHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 9 version of the same remove, notify, roll-back-on-failure sequence.
				/// </summary>
				public void SequenceTaskRunBinaryFile(System.Int32 contextKey)
				{
					var routingKey = new RoutingKey(8, 9, contextKey); //_server / _sequenceTaskRunBinaryFile
					Func<IRequest, RequestMetadata, IResponse> sendHandler = null;

					try
					{
						lock (registrationList.registrationLock)
						{
							//Server has a request and client response
							registrationList.requestRegistrations.TryGetValue(routingKey, out sendHandler);
							registrationList.requestRegistrations.Remove(routingKey);
						}
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock(registrationList.registrationLock)
						{
							if (sendHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = sendHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 10 version. It returns as soon as the server unregister call returns;
				/// nothing here waits beyond that call.
				/// </summary>
				public void SequenceTaskPauseAndWait(System.Int32 contextKey)
				{
					var routingKey = new RoutingKey(8, 10, contextKey); //_server / _sequenceTaskPauseAndWait
					Func<IRequest, RequestMetadata, IResponse> sendHandler = null;

					try
					{
						lock (registrationList.registrationLock)
						{
							//Server has a request and client response
							registrationList.requestRegistrations.TryGetValue(routingKey, out sendHandler);
							registrationList.requestRegistrations.Remove(routingKey);
						}
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock(registrationList.registrationLock)
						{
							if (sendHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = sendHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 11 version. The handler it removes is a request handler in
				/// requestRegistrations, like every method here except the controller-state event
				/// one.
				/// </summary>
				public void SequenceTaskStopAndWait(System.Int32 contextKey)
				{
					var routingKey = new RoutingKey(8, 11, contextKey); //_server / _sequenceTaskStopAndWait
					Func<IRequest, RequestMetadata, IResponse> sendHandler = null;

					try
					{
						lock (registrationList.registrationLock)
						{
							//Server has a request and client response
							registrationList.requestRegistrations.TryGetValue(routingKey, out sendHandler);
							registrationList.requestRegistrations.Remove(routingKey);
						}
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock(registrationList.registrationLock)
						{
							if (sendHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = sendHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 12 version; keys look like (8, 12, contextKey).
				/// </summary>
				public void SequenceTaskCommandExecuteAndWait(System.Int32 contextKey)
				{
					var routingKey = new RoutingKey(8, 12, contextKey); //_server / _sequenceTaskCommandExecuteAndWait
					Func<IRequest, RequestMetadata, IResponse> sendHandler = null;

					try
					{
						lock (registrationList.registrationLock)
						{
							//Server has a request and client response
							registrationList.requestRegistrations.TryGetValue(routingKey, out sendHandler);
							registrationList.requestRegistrations.Remove(routingKey);
						}
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock(registrationList.registrationLock)
						{
							if (sendHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = sendHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 13 version. The rollback restores the exact handler instance read under
				/// the lock.
				/// </summary>
				public void SequenceDataCollectionConfigure(System.Int32 contextKey)
				{
					var routingKey = new RoutingKey(8, 13, contextKey); //_server / _sequenceDataCollectionConfigure
					Func<IRequest, RequestMetadata, IResponse> sendHandler = null;

					try
					{
						lock (registrationList.registrationLock)
						{
							//Server has a request and client response
							registrationList.requestRegistrations.TryGetValue(routingKey, out sendHandler);
							registrationList.requestRegistrations.Remove(routingKey);
						}
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock(registrationList.registrationLock)
						{
							if (sendHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = sendHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 14 version of the pattern.
				/// </summary>
				public void SequenceDataCollectionStart(System.Int32 contextKey)
				{
					var routingKey = new RoutingKey(8, 14, contextKey); //_server / _sequenceDataCollectionStart
					Func<IRequest, RequestMetadata, IResponse> sendHandler = null;

					try
					{
						lock (registrationList.registrationLock)
						{
							//Server has a request and client response
							registrationList.requestRegistrations.TryGetValue(routingKey, out sendHandler);
							registrationList.requestRegistrations.Remove(routingKey);
						}
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock(registrationList.registrationLock)
						{
							if (sendHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = sendHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 15 version of the pattern.
				/// </summary>
				public void SequenceDataCollectionGetSamples(System.Int32 contextKey)
				{
					var routingKey = new RoutingKey(8, 15, contextKey); //_server / _sequenceDataCollectionGetSamples
					Func<IRequest, RequestMetadata, IResponse> sendHandler = null;

					try
					{
						lock (registrationList.registrationLock)
						{
							//Server has a request and client response
							registrationList.requestRegistrations.TryGetValue(routingKey, out sendHandler);
							registrationList.requestRegistrations.Remove(routingKey);
						}
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock(registrationList.registrationLock)
						{
							if (sendHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = sendHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 24 version. The lock is held only for the dictionary work, never across
				/// the server call.
				/// </summary>
				public void SequenceIsInDeviceConfigurationMode(System.Int32 contextKey)
				{
					var routingKey = new RoutingKey(8, 24, contextKey); //_server / _sequenceIsInDeviceConfigurationMode
					Func<IRequest, RequestMetadata, IResponse> sendHandler = null;

					try
					{
						lock (registrationList.registrationLock)
						{
							//Server has a request and client response
							registrationList.requestRegistrations.TryGetValue(routingKey, out sendHandler);
							registrationList.requestRegistrations.Remove(routingKey);
						}
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock(registrationList.registrationLock)
						{
							if (sendHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = sendHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 25 version of the pattern.
				/// </summary>
				public void SequenceObjectFileAllocateAndLoad(System.Int32 contextKey)
				{
					var routingKey = new RoutingKey(8, 25, contextKey); //_server / _sequenceObjectFileAllocateAndLoad
					Func<IRequest, RequestMetadata, IResponse> sendHandler = null;

					try
					{
						lock (registrationList.registrationLock)
						{
							//Server has a request and client response
							registrationList.requestRegistrations.TryGetValue(routingKey, out sendHandler);
							registrationList.requestRegistrations.Remove(routingKey);
						}
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock(registrationList.registrationLock)
						{
							if (sendHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = sendHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// The only method here that removes an event registration. The key (8, 26,
				/// contextKey) is looked up in eventRegistrations, whose handlers take an event and
				/// its metadata and return nothing. The server call and rollback follow the same
				/// steps as the request methods.
				/// </summary>
				public void SequenceOnControllerStateChanged(System.Int32 contextKey)
				{
					var routingKey = new RoutingKey(8, 26, contextKey); //_server / _sequenceOnControllerStateChanged
					// Typed to match the value type of eventRegistrations, which TryGetValue's out
					// parameter requires.
					Action<IEvent, RequestMetadata> sendHandler = null;

					try
					{
						lock (registrationList.registrationLock)
						{
							// Only eventRegistrations is touched in this method;
							// requestRegistrations is left as it is.
							registrationList.eventRegistrations.TryGetValue(routingKey, out sendHandler);
							registrationList.eventRegistrations.Remove(routingKey);
						}
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock(registrationList.registrationLock)
						{
							if (sendHandler == null)
							{
								// With no saved event handler, the rollback again leaves the key
								// absent from eventRegistrations.
								registrationList.eventRegistrations.Remove(routingKey);
							}
							else
							{
								// Puts the event handler back into eventRegistrations, the same
								// table it was taken from.
								registrationList.eventRegistrations[routingKey] = sendHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 27 version, back on requestRegistrations with request/response handlers.
				/// </summary>
				public void SequenceGetControllerState(System.Int32 contextKey)
				{
					var routingKey = new RoutingKey(8, 27, contextKey); //_server / _sequenceGetControllerState
					Func<IRequest, RequestMetadata, IResponse> sendHandler = null;

					try
					{
						lock (registrationList.registrationLock)
						{
							//Server has a request and client response
							registrationList.requestRegistrations.TryGetValue(routingKey, out sendHandler);
							registrationList.requestRegistrations.Remove(routingKey);
						}
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock(registrationList.registrationLock)
						{
							if (sendHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = sendHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 28 version of the pattern.
				/// </summary>
				public void SequenceSmcIsStarted(System.Int32 contextKey)
				{
					var routingKey = new RoutingKey(8, 28, contextKey); //_server / _sequenceSmcIsStarted
					Func<IRequest, RequestMetadata, IResponse> sendHandler = null;

					try
					{
						lock (registrationList.registrationLock)
						{
							//Server has a request and client response
							registrationList.requestRegistrations.TryGetValue(routingKey, out sendHandler);
							registrationList.requestRegistrations.Remove(routingKey);
						}
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock(registrationList.registrationLock)
						{
							if (sendHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = sendHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 29 version of the pattern.
				/// </summary>
				public void SequenceSmcIsLaunched(System.Int32 contextKey)
				{
					var routingKey = new RoutingKey(8, 29, contextKey); //_server / _sequenceSmcIsLaunched
					Func<IRequest, RequestMetadata, IResponse> sendHandler = null;

					try
					{
						lock (registrationList.registrationLock)
						{
							//Server has a request and client response
							registrationList.requestRegistrations.TryGetValue(routingKey, out sendHandler);
							registrationList.requestRegistrations.Remove(routingKey);
						}
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock(registrationList.registrationLock)
						{
							if (sendHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = sendHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 30 version of the pattern.
				/// </summary>
				public void SequenceAddControllerInitializationWarning(System.Int32 contextKey)
				{
					var routingKey = new RoutingKey(8, 30, contextKey); //_server / _sequenceAddControllerInitializationWarning
					Func<IRequest, RequestMetadata, IResponse> sendHandler = null;

					try
					{
						lock (registrationList.registrationLock)
						{
							//Server has a request and client response
							registrationList.requestRegistrations.TryGetValue(routingKey, out sendHandler);
							registrationList.requestRegistrations.Remove(routingKey);
						}
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock(registrationList.registrationLock)
						{
							if (sendHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = sendHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 31 version. As in the others, a server failure leaves the handler
				/// registered locally and rethrows.
				/// </summary>
				public void SequenceSmcStopAndWait(System.Int32 contextKey)
				{
					var routingKey = new RoutingKey(8, 31, contextKey); //_server / _sequenceSmcStopAndWait
					Func<IRequest, RequestMetadata, IResponse> sendHandler = null;

					try
					{
						lock (registrationList.registrationLock)
						{
							//Server has a request and client response
							registrationList.requestRegistrations.TryGetValue(routingKey, out sendHandler);
							registrationList.requestRegistrations.Remove(routingKey);
						}
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock(registrationList.registrationLock)
						{
							if (sendHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = sendHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 32 version of the pattern.
				/// </summary>
				public void SequenceGetSmcActiveFeatures(System.Int32 contextKey)
				{
					var routingKey = new RoutingKey(8, 32, contextKey); //_server / _sequenceGetSmcActiveFeatures
					Func<IRequest, RequestMetadata, IResponse> sendHandler = null;

					try
					{
						lock (registrationList.registrationLock)
						{
							//Server has a request and client response
							registrationList.requestRegistrations.TryGetValue(routingKey, out sendHandler);
							registrationList.requestRegistrations.Remove(routingKey);
						}
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock(registrationList.registrationLock)
						{
							if (sendHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = sendHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 33 version of the pattern.
				/// </summary>
				public void SequenceAsyncTestCardMemory(System.Int32 contextKey)
				{
					var routingKey = new RoutingKey(8, 33, contextKey); //_server / _sequenceAsyncTestCardMemory
					Func<IRequest, RequestMetadata, IResponse> sendHandler = null;

					try
					{
						lock (registrationList.registrationLock)
						{
							//Server has a request and client response
							registrationList.requestRegistrations.TryGetValue(routingKey, out sendHandler);
							registrationList.requestRegistrations.Remove(routingKey);
						}
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock(registrationList.registrationLock)
						{
							if (sendHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = sendHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 34 version, the highest subcode used here; keys look like (8, 34,
				/// contextKey).
				/// </summary>
				public void SequenceAsyncTestCardSfp(System.Int32 contextKey)
				{
					var routingKey = new RoutingKey(8, 34, contextKey); //_server / _sequenceAsyncTestCardSfp
					Func<IRequest, RequestMetadata, IResponse> sendHandler = null;

					try
					{
						lock (registrationList.registrationLock)
						{
							//Server has a request and client response
							registrationList.requestRegistrations.TryGetValue(routingKey, out sendHandler);
							registrationList.requestRegistrations.Remove(routingKey);
						}
						// The last server unregister call in this group. Any exception from it
						// goes through the same catch-and-restore path before reaching the caller.
						sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock(registrationList.registrationLock)
						{
							if (sendHandler == null)
							{
								registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								registrationList.requestRegistrations[routingKey] = sendHandler;
							}
						}
						throw;
					}
				}

			}
		}
	}
}
