/*
 * Withdraws request and event handlers for a series of routing keys, both from the shared
 * registration list and from the server. Each method builds a key from two fixed numbers and the
 * caller's context key. Under registrationLock it takes the local handler out and keeps it, then
 * asks sendHelper to unregister the same key on the server. If any step throws, the local entry is
 * returned to its earlier state and the exception is rethrown. Three methods use 3 with subcodes
 * 143 to 145, and the rest use 4 with subcodes 1 to 21; only FileOnFileSystemChanged works on
 * eventRegistrations instead of requestRegistrations.
 */
namespace Garvaren.Automation1.Communication
{
	using System;
	using System.Collections.Generic;
	using Garvaren.Automation1.Communication.ClientServer;
	using Garvaren.Automation1.Communication.Requests.Server;

	public sealed partial class Requester
	{
		public sealed partial class RegistrationList
		{
			public sealed partial class UnregisterHelper
			{
				/// <summary>
				/// Unregisters the handler stored under the key built from 3, 143 and contextKey.
				/// Every int is accepted as contextKey, so calls with different context keys touch
				/// separate entries while sharing the same two fixed numbers.
				/// </summary>
				public void SmcLogClear(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(3, 143, contextKey);
					// Declared outside the try so the catch block can read it for rollback. It
					// starts null, so a failure before the lookup counts as nothing having been
					// registered.
					Func<IRequest, RequestMetadata, IResponse> onRequestReceived = null;
					try
					{
						// Lookup and removal happen under one lock, so no other thread can add or
						// replace the entry between them, and the captured handler is exactly the
						// one removed. If nothing is stored under the key, the handler stays null
						// and Remove finds nothing to take out.
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out onRequestReceived);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						// The server call runs after the lock is released, so other threads can
						// use the registration list while it is in flight. Until it returns, a
						// message routed to this key finds no local handler. It is sent even when
						// no local handler existed.
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						// Rollback takes the lock again because another thread may have registered
						// this key after the first lock was released.
						lock (this.registrationList.registrationLock)
						{
							// No handler was captured, so the key is removed again. Any handler
							// registered for it in the meantime is dropped, and the key is left
							// absent as before the call. A handler stored as null also lands here
							// and is removed rather than restored.
							if (onRequestReceived == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								// The indexer writes the captured handler back and replaces
								// anything registered under the key while the lock was free.
								this.registrationList.requestRegistrations[routingKey] = onRequestReceived;
							}
						}
						// A bare throw keeps the original exception and its stack, so the caller
						// sees the real failure with the list already back in its earlier state.
						throw;
					}
				}

				/// <summary>
				/// Same remove, unregister and rollback sequence as SmcLogClear, for 3, 144 and
				/// contextKey. With contextKey 7, this key differs from SmcLogClear's only in 144
				/// versus 143, so the two never collide.
				/// </summary>
				public void SmcEthercatInitialize(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(3, 144, contextKey);
					Func<IRequest, RequestMetadata, IResponse> onRequestReceived = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							// Handler lookup for 3, 144. The handler kept here is the only copy
							// the rollback can restore once Remove runs.
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out onRequestReceived);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						// If this throws, the catch below puts back whatever the lock section took
						// out for 3, 144.
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (onRequestReceived == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = onRequestReceived;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Uses 3, 145 and contextKey, the last of the three keys under the first number.
				/// The rest of the file uses 4 with subcodes 1 to 21.
				/// </summary>
				public void SmcEthercatCleanup(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(3, 145, contextKey);
					Func<IRequest, RequestMetadata, IResponse> onRequestReceived = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out onRequestReceived);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						// The UnregisterRequest reads the three parts back out of routingKey, so
						// the server is told about the same key that was removed locally.
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (onRequestReceived == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								// Restores the 3, 145 handler exactly as captured, overwriting any
								// newer registration under that key.
								this.registrationList.requestRegistrations[routingKey] = onRequestReceived;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Key 4, 1, contextKey. It is the first method on the second number and follows
				/// the same take-out, server-unregister, restore-on-failure order.
				/// </summary>
				public void FileBackupFileSystem(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(4, 1, contextKey);
					Func<IRequest, RequestMetadata, IResponse> onRequestReceived = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out onRequestReceived);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						// A failure here leaves the caller with an exception and the 4, 1 entry
						// restored locally.
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (onRequestReceived == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = onRequestReceived;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Key 4, 2, contextKey. A second call after a successful first one captures null
				/// and still sends the server unregister. If that send fails, the catch removes the
				/// key rather than restoring anything.
				/// </summary>
				public void FileRestoreFileSystem(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(4, 2, contextKey);
					Func<IRequest, RequestMetadata, IResponse> onRequestReceived = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out onRequestReceived);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (onRequestReceived == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = onRequestReceived;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Key 4, 3, contextKey. For example, FileListFiles(5) twice in a row: the first
				/// call removes and returns the handler for 4, 3, 5, and the second finds nothing.
				/// </summary>
				public void FileListFiles(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(4, 3, contextKey);
					Func<IRequest, RequestMetadata, IResponse> onRequestReceived = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out onRequestReceived);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							// A null capture for 4, 3 means the key must end absent, so Remove is
							// applied even if a handler was added during the failed server call.
							if (onRequestReceived == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = onRequestReceived;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Key 4, 4, contextKey. Only this one key is removed; handlers for the same
				/// contextKey under other subcodes stay registered.
				/// </summary>
				public void FileListDirectories(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(4, 4, contextKey);
					Func<IRequest, RequestMetadata, IResponse> onRequestReceived = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out onRequestReceived);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (onRequestReceived == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = onRequestReceived;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Key 4, 5, contextKey, handled with the same lock-protected capture and restore.
				/// </summary>
				public void FileGetFiles(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(4, 5, contextKey);
					Func<IRequest, RequestMetadata, IResponse> onRequestReceived = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out onRequestReceived);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						// The lock is not held across this call, so a concurrent registration for
						// 4, 5 can slip in before it fails. The rollback below then decides which
						// handler survives.
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (onRequestReceived == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = onRequestReceived;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Key 4, 6, contextKey. Each call unregisters exactly one key and does not loop
				/// over the context's other keys.
				/// </summary>
				public void FileSetFiles(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(4, 6, contextKey);
					Func<IRequest, RequestMetadata, IResponse> onRequestReceived = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out onRequestReceived);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (onRequestReceived == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = onRequestReceived;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Key 4, 7, contextKey. Unregistering here does not touch 4, 8 or other
				/// stream-related keys.
				/// </summary>
				public void FileUserFileStreamOpen(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(4, 7, contextKey);
					Func<IRequest, RequestMetadata, IResponse> onRequestReceived = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out onRequestReceived);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (onRequestReceived == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = onRequestReceived;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Key 4, 8, contextKey. Same sequence; on success the local entry is gone before
				/// the server confirms anything.
				/// </summary>
				public void FileUserFileStreamClose(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(4, 8, contextKey);
					Func<IRequest, RequestMetadata, IResponse> onRequestReceived = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out onRequestReceived);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (onRequestReceived == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = onRequestReceived;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Key 4, 9, contextKey. The captured handler is held only in this local variable,
				/// so it is lost once the method returns normally.
				/// </summary>
				public void FileUserFileStreamSetPosition(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(4, 9, contextKey);
					Func<IRequest, RequestMetadata, IResponse> onRequestReceived = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out onRequestReceived);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (onRequestReceived == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = onRequestReceived;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Key 4, 10, contextKey. It mirrors FileUserFileStreamSetPosition except for the
				/// subcode.
				/// </summary>
				public void FileUserFileStreamGetPosition(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(4, 10, contextKey);
					Func<IRequest, RequestMetadata, IResponse> onRequestReceived = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out onRequestReceived);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (onRequestReceived == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = onRequestReceived;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Key 4, 11, contextKey. It reads and modifies requestRegistrations only while
				/// holding registrationLock.
				/// </summary>
				public void FileUserFileStreamReadBytes(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(4, 11, contextKey);
					Func<IRequest, RequestMetadata, IResponse> onRequestReceived = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out onRequestReceived);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (onRequestReceived == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = onRequestReceived;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Key 4, 12, contextKey. A throw from TryGetValue or Remove inside the lock also
				/// reaches the catch, where the handler may still be null.
				/// </summary>
				public void FileUserFileStreamWriteBytes(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(4, 12, contextKey);
					Func<IRequest, RequestMetadata, IResponse> onRequestReceived = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out onRequestReceived);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (onRequestReceived == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = onRequestReceived;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Key 4, 13, contextKey. Failure leaves the local list as it was before the call,
				/// apart from handlers added concurrently for this key, which the rollback
				/// overwrites or drops.
				/// </summary>
				public void FileUserFileDelete(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(4, 13, contextKey);
					Func<IRequest, RequestMetadata, IResponse> onRequestReceived = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out onRequestReceived);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (onRequestReceived == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = onRequestReceived;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Key 4, 14, contextKey. It uses the same request-handler dictionary as the other
				/// subcode-4 methods except 17.
				/// </summary>
				public void FileUserFileMove(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(4, 14, contextKey);
					Func<IRequest, RequestMetadata, IResponse> onRequestReceived = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out onRequestReceived);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (onRequestReceived == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = onRequestReceived;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Key 4, 15, contextKey. Like every method here it returns nothing; success is
				/// signalled only by the absence of an exception.
				/// </summary>
				public void FileUserFileCopy(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(4, 15, contextKey);
					Func<IRequest, RequestMetadata, IResponse> onRequestReceived = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out onRequestReceived);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (onRequestReceived == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = onRequestReceived;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Key 4, 16, contextKey. It is the last request-handler key before the single
				/// event key at subcode 17.
				/// </summary>
				public void FileUserFileExists(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(4, 16, contextKey);
					Func<IRequest, RequestMetadata, IResponse> onRequestReceived = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out onRequestReceived);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (onRequestReceived == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = onRequestReceived;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Key 4, 17, contextKey. It is the only method here that works on
				/// eventRegistrations, whose handlers take an event and metadata and return
				/// nothing. A request handler under 4, 17 in requestRegistrations is left
				/// untouched.
				/// </summary>
				public void FileOnFileSystemChanged(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(4, 17, contextKey);
					// Typed as an event callback so the captured value can be written back into
					// eventRegistrations on rollback.
					Action<IEvent, RequestMetadata> onEventReceived = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							// Event lookup and removal use the same registrationLock as the
							// request dictionary, so both maps are changed under one lock.
							this.registrationList.eventRegistrations.TryGetValue(routingKey, out onEventReceived);
							this.registrationList.eventRegistrations.Remove(routingKey);
						}
						// Server-side unregister for the event key uses the same UnregisterRequest
						// shape as request keys; nothing in the message marks it as an event.
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							// With no event handler captured, the event key is removed again so it
							// ends absent.
							if (onEventReceived == null)
							{
								this.registrationList.eventRegistrations.Remove(routingKey);
							}
							else
							{
								// Puts the captured event callback back under 4, 17, replacing any
								// subscriber added while the lock was free.
								this.registrationList.eventRegistrations[routingKey] = onEventReceived;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Key 4, 18, contextKey. It returns to requestRegistrations after the event-only
				/// method above.
				/// </summary>
				public void FileConfigFileExists(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(4, 18, contextKey);
					Func<IRequest, RequestMetadata, IResponse> onRequestReceived = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out onRequestReceived);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (onRequestReceived == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = onRequestReceived;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Key 4, 19, contextKey. The subcode sits between 18 and 20 and so matches none of
				/// the other stream methods.
				/// </summary>
				public void FileUserFileStreamSize(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(4, 19, contextKey);
					Func<IRequest, RequestMetadata, IResponse> onRequestReceived = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out onRequestReceived);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						// A server failure for 4, 19 triggers the same restore-or-remove choice
						// under the lock.
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (onRequestReceived == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = onRequestReceived;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Key 4, 20, contextKey. Despite the plural name, it unregisters this one key
				/// only.
				/// </summary>
				public void FileUserFileStreamsCloseAll(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(4, 20, contextKey);
					Func<IRequest, RequestMetadata, IResponse> onRequestReceived = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out onRequestReceived);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (onRequestReceived == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								this.registrationList.requestRegistrations[routingKey] = onRequestReceived;
							}
						}
						throw;
					}
				}

				/// <summary>
				/// Key 4, 21, contextKey, the highest subcode in the file. It uses the same lock,
				/// capture, server call and rollback order as the others.
				/// </summary>
				public void FileGetUserFile(int contextKey)
				{
					RoutingKey routingKey = new RoutingKey(4, 21, contextKey);
					Func<IRequest, RequestMetadata, IResponse> onRequestReceived = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(routingKey, out onRequestReceived);
							this.registrationList.requestRegistrations.Remove(routingKey);
						}
						// The server is told to drop 4, 21 only after the local handler is already
						// gone.
						this.sendHelper.ServerUnregister(new UnregisterRequest(routingKey.Opcode, routingKey.Subcode, routingKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (onRequestReceived == null)
							{
								this.registrationList.requestRegistrations.Remove(routingKey);
							}
							else
							{
								// Rollback for 4, 21 writes back the captured handler and then
								// rethrows.
								this.registrationList.requestRegistrations[routingKey] = onRequestReceived;
							}
						}
						throw;
					}
				}
			}
		}
	}
}
