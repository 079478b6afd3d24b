/*
 * Removes request handlers from a client-side registration table and asks the server to drop the
 * same registrations, with one public method for each fixed second key value. Each method builds a
 * RoutingKey from the constant 3, its own second value (119 through 142, one per method) and the
 * caller's context key. While holding registrationList.registrationLock, it saves and deletes the
 * local entry. After releasing the lock, it sends an UnregisterRequest with the key's three parts
 * through sendHelper. If any step throws, the saved handler is written back, or the key is removed
 * again when nothing was saved, and the exception is rethrown.
 */
namespace Garvaren.Automation1.Communication
{
	using System;
	using System.Collections.Generic;
	using Garvaren.Automation1.Communication.ClientServer;
	using Garvaren.Automation1.Communication.Requests;
	using Garvaren.Automation1.Communication.Requests.Server;

	public sealed partial class Requester
	{
		public sealed partial class RegistrationList
		{
			public sealed partial class UnregisterHelper
			{
				/// <summary>
				/// Drops the registration under second value 119 for the given context key. For
				/// contextKey 7 the key is (3, 119, 7), and that triple is sent to the server. A
				/// key that was never registered is allowed: the lookup finds nothing and the
				/// server request is still sent.
				/// </summary>
				public void SmcFlashParameterGet(int contextKey)
				{
					// The key is built once and reused for the lookup, the removal, the server
					// request and the rollback, so all four refer to the same triple.
					RoutingKey registrationKey = new RoutingKey(3, 119, contextKey);
					// Starts as null so the catch block can tell whether a handler was saved;
					// TryGetValue also leaves it null when the key is absent.
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					// The try covers both the local removal and the server call, so a failure in
					// either one reaches the rollback below.
					try
					{
						// Lookup and removal happen under one lock, so no other holder of
						// registrationLock can change the entry between the read and the delete.
						lock (this.registrationList.registrationLock)
						{
							// Saves the current handler before it is deleted; this copy is the
							// only thing the rollback can put back.
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							// The local entry is removed before the server is contacted; if the
							// server call then fails, the catch block reverses this step.
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						// Sent after the lock is released, so the lock is not held during the
						// send. The request carries Opcode, Subcode and ContextKey read back from
						// the key built above.
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						// Rollback takes the same lock as the removal, so it cannot interleave
						// with other holders of registrationLock.
						lock (this.registrationList.registrationLock)
						{
							// Null means nothing was saved, either because the key was absent or
							// because the stored handler was itself null; in both cases the key is
							// left out of the table.
							if (previousHandler == null)
							{
								// Leaves the key absent whether or not it is present at this
								// point.
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								// Indexer assignment puts the saved handler back whether or not an
								// entry exists for the key at this moment.
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						// A bare throw rethrows the original exception with its stack trace; the
						// method returns normally only when the server call succeeded.
						throw;
					}
				}
				/// <summary>
				/// Unregisters second value 120 with the same steps. contextKey 0 produces (3, 120,
				/// 0) and is passed on unchanged, because the method places no range check on the
				/// context key.
				/// </summary>
				public void SmcFlashParameterSet(int contextKey)
				{
					RoutingKey registrationKey = new RoutingKey(3, 120, contextKey);
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						// The UnregisterRequest is built from the key's properties rather than
						// from the raw arguments, so the server receives the same triple the local
						// table used.
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (previousHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						throw;
					}
				}
				/// <summary>
				/// Second value 121. If two calls for one key overlap, the first saves and removes
				/// the handler while the second saves null, so a failure in the second call only
				/// removes the key and restores nothing.
				/// </summary>
				public void SmcFlashParameterCommit(int contextKey)
				{
					RoutingKey registrationKey = new RoutingKey(3, 121, contextKey);
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (previousHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						throw;
					}
				}
				/// <summary>
				/// Second value 122. Negative context keys are accepted, so contextKey -1 yields
				/// (3, 122, -1) both locally and in the server request.
				/// </summary>
				public void SmcAsyncDriveMemoryRead(int contextKey)
				{
					RoutingKey registrationKey = new RoutingKey(3, 122, contextKey);
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						// Any exception type from the send is caught, since the catch below has no
						// filter.
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (previousHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						throw;
					}
				}
				/// <summary>
				/// Second value 123. On success the method returns with this key absent from the
				/// table and no other entry touched by the call.
				/// </summary>
				public void SmcAsyncDriveMemoryWrite(int contextKey)
				{
					RoutingKey registrationKey = new RoutingKey(3, 123, contextKey);
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							// The saved value, not the current table contents, decides which
							// branch runs.
							if (previousHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						throw;
					}
				}
				/// <summary>
				/// Second value 124. If handler H was saved and the send then throws, H is stored
				/// under (3, 124, contextKey) again before the exception leaves, so a retry finds H
				/// still registered.
				/// </summary>
				public void SmcAsyncFlashParameterGet(int contextKey)
				{
					RoutingKey registrationKey = new RoutingKey(3, 124, contextKey);
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (previousHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						throw;
					}
				}
				/// <summary>
				/// Second value 125. A throw inside the first locked block, before any send, also
				/// lands in the catch, which writes back whatever had been saved by then.
				/// </summary>
				public void SmcAsyncFlashParameterSet(int contextKey)
				{
					RoutingKey registrationKey = new RoutingKey(3, 125, contextKey);
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (previousHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						throw;
					}
				}
				/// <summary>
				/// Second value 126. The steps and rollback match the 119 method exactly; only this
				/// constant differs.
				/// </summary>
				public void SmcAsyncFlashParameterCommit(int contextKey)
				{
					RoutingKey registrationKey = new RoutingKey(3, 126, contextKey);
					// Declared before the try so the catch block can read whatever the try saved
					// into it.
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (previousHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						throw;
					}
				}
				/// <summary>
				/// Second value 127. When the key was never registered and the send fails, the
				/// catch removes the key again, leaving it absent, and rethrows.
				/// </summary>
				public void SmcInfoGetMemoryInfo(int contextKey)
				{
					RoutingKey registrationKey = new RoutingKey(3, 127, contextKey);
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (previousHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						throw;
					}
				}
				/// <summary>
				/// Second value 128. Nothing is returned; success is signalled only by the absence
				/// of an exception.
				/// </summary>
				public void SmcAsyncCardSfpCommand(int contextKey)
				{
					RoutingKey registrationKey = new RoutingKey(3, 128, contextKey);
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (previousHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						throw;
					}
				}
				/// <summary>
				/// Second value 129. Both locks in this method are held only around dictionary
				/// access and never across the send.
				/// </summary>
				public void SmcLoggingLevelSet(int contextKey)
				{
					RoutingKey registrationKey = new RoutingKey(3, 129, contextKey);
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (previousHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						throw;
					}
				}
				/// <summary>
				/// Second value 130. A contextKey of int.MaxValue goes into the key and the request
				/// as is, since no arithmetic is applied to it.
				/// </summary>
				public void SmcLoggingAssert(int contextKey)
				{
					RoutingKey registrationKey = new RoutingKey(3, 130, contextKey);
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (previousHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						throw;
					}
				}
				/// <summary>
				/// Second value 131. Two calls in a row with a working server remove the entry on
				/// the first call; the second call finds nothing locally but still sends a request.
				/// </summary>
				public void SmcBlinkDrives(int contextKey)
				{
					RoutingKey registrationKey = new RoutingKey(3, 131, contextKey);
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (previousHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						throw;
					}
				}
				/// <summary>
				/// Second value 132. One key is unregistered per call, so clearing several context
				/// keys takes one call each.
				/// </summary>
				public void SmcIoGet(int contextKey)
				{
					RoutingKey registrationKey = new RoutingKey(3, 132, contextKey);
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						// The server request is sent even when no local handler existed, so the
						// server is told to drop the key regardless of local state.
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (previousHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						throw;
					}
				}
				/// <summary>
				/// Second value 133. After a failed send with a saved handler, the indexer write on
				/// the restore line replaces any value present for the key.
				/// </summary>
				public void SmcIoSet(int contextKey)
				{
					RoutingKey registrationKey = new RoutingKey(3, 133, contextKey);
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (previousHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						throw;
					}
				}
				/// <summary>
				/// Second value 134. Apart from this constant, the method body matches the others
				/// in this class.
				/// </summary>
				public void SmcDriveArrayWrite(int contextKey)
				{
					RoutingKey registrationKey = new RoutingKey(3, 134, contextKey);
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (previousHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						throw;
					}
				}
				/// <summary>
				/// Second value 135. The rollback leaves the exception untouched, so its type and
				/// message come straight from the failing step.
				/// </summary>
				public void SmcSignalLogGetConfiguration(int contextKey)
				{
					RoutingKey registrationKey = new RoutingKey(3, 135, contextKey);
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (previousHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						throw;
					}
				}
				/// <summary>
				/// Second value 136. The lock object and the dictionary are fields of
				/// registrationList reached through this helper, so every method here contends for
				/// that one lock.
				/// </summary>
				public void SmcSignalLogReset(int contextKey)
				{
					RoutingKey registrationKey = new RoutingKey(3, 136, contextKey);
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (previousHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						throw;
					}
				}
				/// <summary>
				/// Second value 137. On success previousHandler goes unused; it matters only when
				/// the catch runs.
				/// </summary>
				public void SmcSignalLogGetSamples(int contextKey)
				{
					RoutingKey registrationKey = new RoutingKey(3, 137, contextKey);
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (previousHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						throw;
					}
				}
				/// <summary>
				/// Second value 138, first of four consecutive methods (138 to 141) that differ
				/// only in this constant.
				/// </summary>
				public void SmcTaskCommandGetInteger(int contextKey)
				{
					RoutingKey registrationKey = new RoutingKey(3, 138, contextKey);
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (previousHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						throw;
					}
				}
				/// <summary>
				/// Second value 139. contextKey 12 gives (3, 139, 12) for the lookup, the removal,
				/// the request and any rollback.
				/// </summary>
				public void SmcTaskCommandGetReal(int contextKey)
				{
					RoutingKey registrationKey = new RoutingKey(3, 139, contextKey);
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (previousHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						throw;
					}
				}
				/// <summary>
				/// Second value 140. A failed send with no saved handler leaves the key out of the
				/// table rather than inserting a null entry.
				/// </summary>
				public void SmcTaskCommandGetAxis(int contextKey)
				{
					RoutingKey registrationKey = new RoutingKey(3, 140, contextKey);
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (previousHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						throw;
					}
				}
				/// <summary>
				/// Second value 141. The table is restored under the lock first and the exception
				/// is thrown afterwards, so the table is settled before the caller sees the error.
				/// </summary>
				public void SmcTaskCommandGetString(int contextKey)
				{
					RoutingKey registrationKey = new RoutingKey(3, 141, contextKey);
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (previousHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						throw;
					}
				}
				/// <summary>
				/// Second value 142, the highest in the class. The call ends either with the key
				/// removed locally and the server told, or with the saved entry restored and the
				/// exception rethrown.
				/// </summary>
				public void SmcTransformationGetStatus(int contextKey)
				{
					RoutingKey registrationKey = new RoutingKey(3, 142, contextKey);
					Func<IRequest, RequestMetadata, IResponse> previousHandler = null;
					try
					{
						lock (this.registrationList.registrationLock)
						{
							this.registrationList.requestRegistrations.TryGetValue(registrationKey, out previousHandler);
							this.registrationList.requestRegistrations.Remove(registrationKey);
						}
						this.sendHelper.ServerUnregister(new UnregisterRequest(registrationKey.Opcode, registrationKey.Subcode, registrationKey.ContextKey));
					}
					catch
					{
						lock (this.registrationList.registrationLock)
						{
							if (previousHandler == null)
							{
								this.registrationList.requestRegistrations.Remove(registrationKey);
							}
							else
							{
								this.registrationList.requestRegistrations[registrationKey] = previousHandler;
							}
						}
						// The rethrow sits after the lock block ends, so the lock is already
						// released when the exception propagates.
						throw;
					}
				}
			}
		}
	}
}
