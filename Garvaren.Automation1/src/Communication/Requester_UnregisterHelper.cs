/*
 * Each public method here withdraws one request handler, keyed by opcode 3, a fixed subcode and
 * the caller's context key, from both the local registration table and the server. The steps run
 * in a fixed order: under the shared registration lock the current handler is captured and its
 * entry removed, then the unregister request goes to the server outside the lock. If any step
 * throws, the table is put back to its captured state under the same lock and the exception is
 * rethrown. All methods share one lock and one table on the enclosing registration list.
 */
namespace Garvaren.Automation1.Communication
{
	using System;
	using Garvaren.Automation1.Communication.Requests.Server;

	public sealed partial class Requester
	{
		public sealed partial class RegistrationList
		{
			public sealed partial class UnregisterHelper
			{
				/// <summary>
				/// Unregisters the handler at subcode 32. The context key is passed through
				/// unchanged with no range check here, so zero or negative values build a key like
				/// any other. Nothing is returned; failure is reported only by the exception
				/// rethrown from the catch block.
				/// </summary>
				public void SmcAxisCalibration2DAllocate(int contextKey)
				{
					// The key pairs opcode 3 and subcode 32 with the caller's context key. The
					// same key is used for the table lookup, the removal, the server request and
					// the rollback, so all four address one registration.
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 32, contextKey);
					// Declared before the try so the catch block can see what was captured. It
					// stays null if nothing was registered or if the failure happens before the
					// lookup runs.
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						// Lookup and removal share one lock acquisition, so no other thread
						// holding the same lock can change the entry between reading the old
						// handler and deleting it.
						lock (this.registrationList.registrationLock)
						{
							// When the key is absent, TryGetValue leaves oldHandler at null, which
							// the catch block later reads as nothing to restore.
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							// Removal happens before the server is told, so from here local
							// lookups for the key find no handler even while the server call is
							// still in flight. Removing an absent key changes nothing, so
							// unregistering a key that was never registered still reaches the
							// server request below.
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						// Called outside the lock, so a slow server round trip does not hold up
						// other threads that take the registration lock. The request carries the
						// opcode, subcode and context key read back from the routing key.
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						// Rollback takes the same lock as the removal, so a reader under that lock
						// sees either the removed or the restored state, not a half-written one.
						lock (this.registrationList.registrationLock)
						{
							// A null capture means the key had no handler before this call, so the
							// rollback keeps it absent rather than storing a null handler.
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								// Puts the captured handler back under its key. For example, with
								// context key 7 and a handler H at (3, 32, 7), a server failure
								// ends with H registered at (3, 32, 7) again and the exception
								// passed on.
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						// A bare throw rethrows the original exception with its stack trace once
						// the table is restored; the lock is already released at this point.
						throw;
					}
				}

				/// <summary>
				/// Subcode 33, same sequence: capture and remove under the lock, tell the server,
				/// restore on any exception. A call that returns normally leaves no entry for (3,
				/// 33, contextKey) in the table.
				/// </summary>
				public void SmcAxisCalibration2DRemoveAll(int contextKey)
				{
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 33, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 34. Traced with context key 5 and no prior handler: the lookup yields
				/// null, the removal does nothing, and if the server call throws, the catch removes
				/// (3, 34, 5) again, leaving the table as it began.
				/// </summary>
				public void SmcAxisCalibration2DGetStatus(int contextKey)
				{
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 34, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 35. Calling this twice for the same context key sends two server
				/// requests; the second finds no local entry, so its capture is null and a failure
				/// there leaves the key absent.
				/// </summary>
				public void SmcAxisCalibration2DSetMultiplePoints(int contextKey)
				{
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 35, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 36. Only this one slot is touched; registrations with the same subcode
				/// but a different context key stay in the table.
				/// </summary>
				public void SmcAxisCalibration2DGetPoint(int contextKey)
				{
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 36, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 37. The captured handler delegate is never invoked here; it is only held
				/// so it can be put back.
				/// </summary>
				public void SmcAxisCalibration2DSetMode(int contextKey)
				{
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 37, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 38. Because the lock block closes before the rethrow, a caller that
				/// catches the exception can take the registration lock again without waiting on
				/// this method.
				/// </summary>
				public void SmcAxisCalibration2DGetTableConfiguration(int contextKey)
				{
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 38, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 39. No two methods here share a key, since each hard-codes a distinct
				/// subcode under opcode 3; unregistering one leaves the others' entries as they
				/// were.
				/// </summary>
				public void SmcAxisCalibration2DSetTableConfiguration(int contextKey)
				{
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 39, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 40. Worked case: context key 12 with handler H present; the table loses
				/// H before the server request, and only a thrown exception brings H back at (3,
				/// 40, 12).
				/// </summary>
				public void SmcAxisCalibration2DValidateCrc(int contextKey)
				{
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 40, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 41. If two calls race on the same key, whichever takes the lock first
				/// captures the handler and the other captures null; each still sends its own
				/// server request.
				/// </summary>
				public void SmcStatusGetAllTaskStatus(int contextKey)
				{
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 41, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 42. Since the rollback restores whatever was captured, only a call that
				/// returns normally leaves the key absent when it had a handler before.
				/// </summary>
				public void SmcStatusGetAxisInfo(int contextKey)
				{
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 42, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 43. The routing key is built fresh on each call from the constants and
				/// the argument; nothing is kept between calls apart from the shared table.
				/// </summary>
				public void SmcDataCollectionGetStatus(int contextKey)
				{
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 43, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 44. The catch has no filter, so exceptions of any type trigger the
				/// rollback, and every one is rethrown afterwards.
				/// </summary>
				public void SmcDataCollectionSetTriggerMode(int contextKey)
				{
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 44, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 45. Success here means only that ServerUnregister returned without
				/// throwing; no reply value is inspected.
				/// </summary>
				public void SmcDataCollectionStop(int contextKey)
				{
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 45, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 46, the end of a consecutive run that started at 32; the next method in
				/// this list uses 48.
				/// </summary>
				public void SmcInfoGetCurrentHyperWireCardInfo(int contextKey)
				{
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 46, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 48. Traced with context key 0: the key (3, 48, 0) is removed and sent
				/// like any other, since zero gets no special handling here.
				/// </summary>
				public void SmcReset(int contextKey)
				{
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 48, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 55, which begins a consecutive run through 62 that ends this list.
				/// </summary>
				public void SmcDataCollectionConfigureSmcAndDrives(int contextKey)
				{
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 55, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 56. When the server call succeeds, the captured handler reference goes
				/// out of scope with the local variable; this method keeps nothing of it.
				/// </summary>
				public void SmcDataCollectionGetRawSamples(int contextKey)
				{
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 56, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 57. The caller must pass the same context key the handler was registered
				/// under, since only that exact triple is looked up and removed.
				/// </summary>
				public void SmcProgramStopInternal(int contextKey)
				{
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 57, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 58. The table change and the server request are not made under one lock,
				/// so between the removal and the server's reply the local entry is already gone
				/// while the server has not yet acted on the request.
				/// </summary>
				public void SmcMotionDisableAxes(int contextKey)
				{
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 58, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 59. All table reads and writes in this method go through
				/// registrationLock, the same lock every other method here uses.
				/// </summary>
				public void SmcResetSetPciConfiguration(int contextKey)
				{
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 59, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 60. With a handler H at (3, 60, 4) and a server call that returns
				/// normally, the method returns and a later lookup for that key finds nothing.
				/// </summary>
				public void SmcResetSetAuthorizedFeatures(int contextKey)
				{
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 60, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 61. The captured value is a Func&lt;IRequest, RequestMetadata,
				/// IResponse&gt; reference; the rollback stores that same reference back without
				/// wrapping it.
				/// </summary>
				public void SmcResetCacheStaticDriveInfo(int contextKey)
				{
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 61, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Subcode 62, the highest in this list; it follows the same remove, notify,
				/// restore-on-failure order as every method above.
				/// </summary>
				public void SmcResetSendAuthorizedFeaturesToDrive(int contextKey)
				{
					var routingKey = new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 62, contextKey);
					Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out oldHandler);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (oldHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = oldHandler;
							}
						}
						throw;
					}
				}
			}
		}
	}
}
