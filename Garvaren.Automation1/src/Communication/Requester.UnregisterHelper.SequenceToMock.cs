/*
 * Withdraws handlers for individual routing keys, one method per operation, each pairing a fixed
 * opcode and subcode with the caller's context key. Every method follows the same order: under the
 * owning RegistrationList's registrationLock it takes the current handler out of the local table,
 * then, outside the lock, asks the server through sendHelper to drop the same opcode, subcode and
 * context key. If that server call throws, the local entry is put back as it was found, or left
 * absent if there was none, and the exception is rethrown unchanged. Twenty-three methods work on
 * the request table, and MockOnEvent works on the event table.
 */
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Requests.Licensing;
using Garvaren.Automation1.Communication.Requests.Mock;
using Garvaren.Automation1.Communication.Requests.Server;
using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.Communication
{
   public sealed partial class Requester
   {
      public sealed partial class RegistrationList
      {
         public sealed partial class UnregisterHelper
         {
            /// <summary>
            /// Unregisters the handler for opcode 8, subcode 35 under the given context key, first
            /// locally and then on the server. Any int is accepted as contextKey and passed through
            /// unchanged. With contextKey 5 the key is (8, 35, 5) and the server receives
            /// UnregisterRequest(8, 35, 5). Calling it when nothing is registered still sends the
            /// server request.
            /// </summary>
            public void SequenceGetLatchedSmcDebugData(int contextKey)
            {
               // The opcode and subcode are fixed for this operation and only the context key
               // varies, so each context's entry for the operation is withdrawn on its own.
               ClientServer.RoutingKey requestRouting = new ClientServer.RoutingKey(8, 35, contextKey);

               // Holds whatever handler was registered so the catch block can restore it. It stays
               // null when the key had no entry.
               Func<IRequest, RequestMetadata, IResponse> previousRequestHandler = null;
               // The lookup and removal share one lock, so no other code that takes
               // registrationLock can change the entry between reading it and removing it.
               lock (registrationList.registrationLock)
               {
                  // The boolean result of TryGetValue is not used. A missing key simply leaves
                  // previousRequestHandler null, which the rollback reads as nothing to restore.
                  registrationList.requestRegistrations.TryGetValue(requestRouting, out previousRequestHandler);
                  // Removing before contacting the server means the local table no longer holds
                  // this handler while the server call is in flight.
                  registrationList.requestRegistrations.Remove(requestRouting);
               }

               // The server call runs outside the lock, so a slow unregister does not hold up
               // other threads waiting on registrationLock.
               try
               {
                  // Only the three parts of the routing key are sent. The server is told nothing
                  // about which local handler was removed.
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        requestRouting.Opcode, 
                        requestRouting.Subcode, 
                        requestRouting.ContextKey));
               }
               catch
               {
                  // Any exception from the server call triggers the rollback, including ones the
                  // bare catch receives that are not derived from Exception. The rollback takes
                  // the same lock that guarded the removal.
                  lock (registrationList.registrationLock)
                  {
                     // The lock was released during the server call, so the rollback writes into
                     // the table as it is now. If another thread registered this key in the
                     // meantime, the old handler replaces that entry here.
                     if (previousRequestHandler != null)
                     {
                        registrationList.requestRegistrations[requestRouting] = previousRequestHandler;
                     }
                     else
                     {
                        // With no earlier handler, the key is removed again rather than left
                        // alone. This also clears any entry added for this key while the server
                        // call was running.
                        registrationList.requestRegistrations.Remove(requestRouting);
                     }
                  }
                  // A bare throw rethrows the original exception with its stack trace, so the
                  // caller sees the server failure after the local table has been restored.
                  throw;
               }
            }
            /// <summary>
            /// Runs the same unregister sequence for opcode 8, subcode 36. No range check is made
            /// on the context key, so contextKey -1 yields the key (8, 36, -1).
            /// </summary>
            public void SequenceDriveArraySendToSmc(int contextKey)
            {
               // The server request is built from this key's Opcode, Subcode and ContextKey rather
               // than from the literals, so the local key and the request sent to the server
               // always agree.
               ClientServer.RoutingKey requestRouting = new ClientServer.RoutingKey(8, 36, contextKey);

               Func<IRequest, RequestMetadata, IResponse> previousRequestHandler = null;
               lock (registrationList.registrationLock)
               {
                  registrationList.requestRegistrations.TryGetValue(requestRouting, out previousRequestHandler);
                  registrationList.requestRegistrations.Remove(requestRouting);
               }

               try
               {
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        requestRouting.Opcode, 
                        requestRouting.Subcode, 
                        requestRouting.ContextKey));
               }
               catch
               {
                  lock (registrationList.registrationLock)
                  {
                     if (previousRequestHandler != null)
                     {
                        registrationList.requestRegistrations[requestRouting] = previousRequestHandler;
                     }
                     else
                     {
                        registrationList.requestRegistrations.Remove(requestRouting);
                     }
                  }
                  // After the rollback the method can only leave through this rethrow. No path
                  // swallows a failed server unregister.
                  throw;
               }
            }
            /// <summary>
            /// Withdraws opcode 8, subcode 37 for one context. A second call for the same context
            /// finds no entry and leaves the handler null, but it still asks the server to
            /// unregister.
            /// </summary>
            public void SequenceInternalCommand(int contextKey)
            {
               ClientServer.RoutingKey requestRouting = new ClientServer.RoutingKey(8, 37, contextKey);

               Func<IRequest, RequestMetadata, IResponse> previousRequestHandler = null;
               lock (registrationList.registrationLock)
               {
                  registrationList.requestRegistrations.TryGetValue(requestRouting, out previousRequestHandler);
                  registrationList.requestRegistrations.Remove(requestRouting);
               }

               // On success nothing more happens locally. The removed handler is dropped without
               // being invoked, and the entry stays gone.
               try
               {
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        requestRouting.Opcode, 
                        requestRouting.Subcode, 
                        requestRouting.ContextKey));
               }
               catch
               {
                  lock (registrationList.registrationLock)
                  {
                     if (previousRequestHandler != null)
                     {
                        // The indexer assignment puts the saved delegate back under the same key,
                        // whether or not the key reappeared during the server call.
                        registrationList.requestRegistrations[requestRouting] = previousRequestHandler;
                     }
                     else
                     {
                        registrationList.requestRegistrations.Remove(requestRouting);
                     }
                  }
                  throw;
               }
            }
            /// <summary>
            /// Unregisters opcode 8, subcode 38. Context keys are independent, so unregistering (8,
            /// 38, 1) leaves any local entry for (8, 38, 2) untouched.
            /// </summary>
            public void SequenceTaskCommandExecuteAndWaitForInteger(int contextKey)
            {
               ClientServer.RoutingKey requestRouting = new ClientServer.RoutingKey(8, 38, contextKey);

               Func<IRequest, RequestMetadata, IResponse> previousRequestHandler = null;
               // Every method here locks the same registrationLock object, so this step is
               // serialized with the lookups and rollbacks of all the others.
               lock (registrationList.registrationLock)
               {
                  registrationList.requestRegistrations.TryGetValue(requestRouting, out previousRequestHandler);
                  registrationList.requestRegistrations.Remove(requestRouting);
               }

               try
               {
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        requestRouting.Opcode, 
                        requestRouting.Subcode, 
                        requestRouting.ContextKey));
               }
               catch
               {
                  lock (registrationList.registrationLock)
                  {
                     if (previousRequestHandler != null)
                     {
                        registrationList.requestRegistrations[requestRouting] = previousRequestHandler;
                     }
                     else
                     {
                        registrationList.requestRegistrations.Remove(requestRouting);
                     }
                  }
                  throw;
               }
            }
            /// <summary>
            /// Unregisters opcode 8, subcode 39 for the given context, using the same sequence:
            /// local removal, then the server request, then a restore if that request fails.
            /// </summary>
            public void SequenceTaskCommandExecuteAndWaitForReal(int contextKey)
            {
               ClientServer.RoutingKey requestRouting = new ClientServer.RoutingKey(8, 39, contextKey);

               Func<IRequest, RequestMetadata, IResponse> previousRequestHandler = null;
               lock (registrationList.registrationLock)
               {
                  registrationList.requestRegistrations.TryGetValue(requestRouting, out previousRequestHandler);
                  registrationList.requestRegistrations.Remove(requestRouting);
               }

               // If ServerUnregister throws, the catch undoes the removal above, so the caller can
               // retry with the table as it was before this call.
               try
               {
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        requestRouting.Opcode, 
                        requestRouting.Subcode, 
                        requestRouting.ContextKey));
               }
               catch
               {
                  lock (registrationList.registrationLock)
                  {
                     if (previousRequestHandler != null)
                     {
                        registrationList.requestRegistrations[requestRouting] = previousRequestHandler;
                     }
                     else
                     {
                        registrationList.requestRegistrations.Remove(requestRouting);
                     }
                  }
                  throw;
               }
            }
            /// <summary>
            /// Unregisters opcode 8, subcode 40. For contextKey 0 the key and the server request
            /// are both (8, 40, 0).
            /// </summary>
            public void SequenceTaskCommandExecuteAndWaitForAxis(int contextKey)
            {
               ClientServer.RoutingKey requestRouting = new ClientServer.RoutingKey(8, 40, contextKey);

               Func<IRequest, RequestMetadata, IResponse> previousRequestHandler = null;
               lock (registrationList.registrationLock)
               {
                  registrationList.requestRegistrations.TryGetValue(requestRouting, out previousRequestHandler);
                  registrationList.requestRegistrations.Remove(requestRouting);
               }

               try
               {
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        requestRouting.Opcode, 
                        requestRouting.Subcode, 
                        requestRouting.ContextKey));
               }
               catch
               {
                  // The rollback takes the lock again rather than holding it across the server
                  // call, so it must work with whatever the table holds by then.
                  lock (registrationList.registrationLock)
                  {
                     if (previousRequestHandler != null)
                     {
                        registrationList.requestRegistrations[requestRouting] = previousRequestHandler;
                     }
                     else
                     {
                        registrationList.requestRegistrations.Remove(requestRouting);
                     }
                  }
                  throw;
               }
            }
            /// <summary>
            /// Unregisters opcode 8, subcode 41 for one context key, with the usual restore on
            /// server failure.
            /// </summary>
            public void SequenceTaskCommandExecuteAndWaitForString(int contextKey)
            {
               ClientServer.RoutingKey requestRouting = new ClientServer.RoutingKey(8, 41, contextKey);

               Func<IRequest, RequestMetadata, IResponse> previousRequestHandler = null;
               lock (registrationList.registrationLock)
               {
                  registrationList.requestRegistrations.TryGetValue(requestRouting, out previousRequestHandler);
                  registrationList.requestRegistrations.Remove(requestRouting);
               }

               try
               {
                  // ServerUnregister is called as a statement, so any value it returns is not
                  // examined. Only an exception counts as failure here.
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        requestRouting.Opcode, 
                        requestRouting.Subcode, 
                        requestRouting.ContextKey));
               }
               catch
               {
                  lock (registrationList.registrationLock)
                  {
                     if (previousRequestHandler != null)
                     {
                        registrationList.requestRegistrations[requestRouting] = previousRequestHandler;
                     }
                     else
                     {
                        registrationList.requestRegistrations.Remove(requestRouting);
                     }
                  }
                  throw;
               }
            }
            /// <summary>
            /// Unregisters opcode 8, subcode 42 for the given context key.
            /// </summary>
            public void SequenceSetDefaultConfigFile(int contextKey)
            {
               ClientServer.RoutingKey requestRouting = new ClientServer.RoutingKey(8, 42, contextKey);

               // The delegate type matches the values of the request table: a handler takes the
               // request and its metadata and returns a response.
               Func<IRequest, RequestMetadata, IResponse> previousRequestHandler = null;
               lock (registrationList.registrationLock)
               {
                  registrationList.requestRegistrations.TryGetValue(requestRouting, out previousRequestHandler);
                  registrationList.requestRegistrations.Remove(requestRouting);
               }

               try
               {
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        requestRouting.Opcode, 
                        requestRouting.Subcode, 
                        requestRouting.ContextKey));
               }
               catch
               {
                  lock (registrationList.registrationLock)
                  {
                     if (previousRequestHandler != null)
                     {
                        registrationList.requestRegistrations[requestRouting] = previousRequestHandler;
                     }
                     else
                     {
                        registrationList.requestRegistrations.Remove(requestRouting);
                     }
                  }
                  throw;
               }
            }
            /// <summary>
            /// Unregisters opcode 8, subcode 43 for the given context key.
            /// </summary>
            public void SequenceParameterConfigGetValues(int contextKey)
            {
               ClientServer.RoutingKey requestRouting = new ClientServer.RoutingKey(8, 43, contextKey);

               Func<IRequest, RequestMetadata, IResponse> previousRequestHandler = null;
               lock (registrationList.registrationLock)
               {
                  registrationList.requestRegistrations.TryGetValue(requestRouting, out previousRequestHandler);
                  registrationList.requestRegistrations.Remove(requestRouting);
               }

               try
               {
                  // The server is contacted only after the local entry is already gone, never
                  // before.
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        requestRouting.Opcode, 
                        requestRouting.Subcode, 
                        requestRouting.ContextKey));
               }
               catch
               {
                  lock (registrationList.registrationLock)
                  {
                     if (previousRequestHandler != null)
                     {
                        registrationList.requestRegistrations[requestRouting] = previousRequestHandler;
                     }
                     else
                     {
                        registrationList.requestRegistrations.Remove(requestRouting);
                     }
                  }
                  throw;
               }
            }
            /// <summary>
            /// Unregisters opcode 8, subcode 44. It shares opcode 8 with its neighbours, so only
            /// the subcode tells their keys apart.
            /// </summary>
            public void SequenceParameterConfigSetValues(int contextKey)
            {
               ClientServer.RoutingKey requestRouting = new ClientServer.RoutingKey(8, 44, contextKey);

               Func<IRequest, RequestMetadata, IResponse> previousRequestHandler = null;
               lock (registrationList.registrationLock)
               {
                  registrationList.requestRegistrations.TryGetValue(requestRouting, out previousRequestHandler);
                  registrationList.requestRegistrations.Remove(requestRouting);
               }

               try
               {
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        requestRouting.Opcode, 
                        requestRouting.Subcode, 
                        requestRouting.ContextKey));
               }
               catch
               {
                  lock (registrationList.registrationLock)
                  {
                     if (previousRequestHandler != null)
                     {
                        // The saved handler goes back only if one existed. A null delegate is
                        // never written into the table.
                        registrationList.requestRegistrations[requestRouting] = previousRequestHandler;
                     }
                     else
                     {
                        registrationList.requestRegistrations.Remove(requestRouting);
                     }
                  }
                  throw;
               }
            }
            /// <summary>
            /// Unregisters opcode 8, subcode 45 for the given context key.
            /// </summary>
            public void SequenceEthernetGetConfiguration(int contextKey)
            {
               ClientServer.RoutingKey requestRouting = new ClientServer.RoutingKey(8, 45, contextKey);

               Func<IRequest, RequestMetadata, IResponse> previousRequestHandler = null;
               lock (registrationList.registrationLock)
               {
                  registrationList.requestRegistrations.TryGetValue(requestRouting, out previousRequestHandler);
                  // Once this removal is done and the lock is released, other threads reading the
                  // table no longer find a handler for this key.
                  registrationList.requestRegistrations.Remove(requestRouting);
               }

               try
               {
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        requestRouting.Opcode, 
                        requestRouting.Subcode, 
                        requestRouting.ContextKey));
               }
               catch
               {
                  lock (registrationList.registrationLock)
                  {
                     if (previousRequestHandler != null)
                     {
                        registrationList.requestRegistrations[requestRouting] = previousRequestHandler;
                     }
                     else
                     {
                        registrationList.requestRegistrations.Remove(requestRouting);
                     }
                  }
                  throw;
               }
            }
            /// <summary>
            /// Unregisters opcode 8, subcode 46 for the given context key.
            /// </summary>
            public void SequenceEthernetSetConfiguration(int contextKey)
            {
               ClientServer.RoutingKey requestRouting = new ClientServer.RoutingKey(8, 46, contextKey);

               Func<IRequest, RequestMetadata, IResponse> previousRequestHandler = null;
               lock (registrationList.registrationLock)
               {
                  registrationList.requestRegistrations.TryGetValue(requestRouting, out previousRequestHandler);
                  registrationList.requestRegistrations.Remove(requestRouting);
               }

               try
               {
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        requestRouting.Opcode, 
                        requestRouting.Subcode, 
                        requestRouting.ContextKey));
               }
               catch
               {
                  lock (registrationList.registrationLock)
                  {
                     if (previousRequestHandler != null)
                     {
                        registrationList.requestRegistrations[requestRouting] = previousRequestHandler;
                     }
                     else
                     {
                        // Here no handler existed before the call, so the table is left without
                        // this key on failure, matching its state before the call.
                        registrationList.requestRegistrations.Remove(requestRouting);
                     }
                  }
                  throw;
               }
            }
            /// <summary>
            /// Unregisters opcode 8, subcode 47 for the given context key.
            /// </summary>
            public void SequenceAsyncBoardReset(int contextKey)
            {
               ClientServer.RoutingKey requestRouting = new ClientServer.RoutingKey(8, 47, contextKey);

               Func<IRequest, RequestMetadata, IResponse> previousRequestHandler = null;
               lock (registrationList.registrationLock)
               {
                  registrationList.requestRegistrations.TryGetValue(requestRouting, out previousRequestHandler);
                  registrationList.requestRegistrations.Remove(requestRouting);
               }

               // No finally block is used. The restore belongs only to the failure path, because
               // on success the removal should stand.
               try
               {
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        requestRouting.Opcode, 
                        requestRouting.Subcode, 
                        requestRouting.ContextKey));
               }
               catch
               {
                  lock (registrationList.registrationLock)
                  {
                     if (previousRequestHandler != null)
                     {
                        registrationList.requestRegistrations[requestRouting] = previousRequestHandler;
                     }
                     else
                     {
                        registrationList.requestRegistrations.Remove(requestRouting);
                     }
                  }
                  throw;
               }
            }
            /// <summary>
            /// Unregisters opcode 8, subcode 48 for the given context key.
            /// </summary>
            public void SequenceGetControllerVersion(int contextKey)
            {
               ClientServer.RoutingKey requestRouting = new ClientServer.RoutingKey(8, 48, contextKey);

               Func<IRequest, RequestMetadata, IResponse> previousRequestHandler = null;
               lock (registrationList.registrationLock)
               {
                  registrationList.requestRegistrations.TryGetValue(requestRouting, out previousRequestHandler);
                  registrationList.requestRegistrations.Remove(requestRouting);
               }

               try
               {
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        requestRouting.Opcode, 
                        requestRouting.Subcode, 
                        requestRouting.ContextKey));
               }
               catch
               {
                  // The table is never touched outside registrationLock, neither for the removal
                  // nor for this restore.
                  lock (registrationList.registrationLock)
                  {
                     if (previousRequestHandler != null)
                     {
                        registrationList.requestRegistrations[requestRouting] = previousRequestHandler;
                     }
                     else
                     {
                        registrationList.requestRegistrations.Remove(requestRouting);
                     }
                  }
                  throw;
               }
            }
            /// <summary>
            /// Unregisters opcode 8, subcode 49 for the given context key.
            /// </summary>
            public void SequenceGetSmcArguments(int contextKey)
            {
               ClientServer.RoutingKey requestRouting = new ClientServer.RoutingKey(8, 49, contextKey);

               Func<IRequest, RequestMetadata, IResponse> previousRequestHandler = null;
               lock (registrationList.registrationLock)
               {
                  registrationList.requestRegistrations.TryGetValue(requestRouting, out previousRequestHandler);
                  registrationList.requestRegistrations.Remove(requestRouting);
               }

               try
               {
                  // A fresh UnregisterRequest is created on every call. Nothing from an earlier
                  // call is reused.
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        requestRouting.Opcode, 
                        requestRouting.Subcode, 
                        requestRouting.ContextKey));
               }
               catch
               {
                  lock (registrationList.registrationLock)
                  {
                     if (previousRequestHandler != null)
                     {
                        registrationList.requestRegistrations[requestRouting] = previousRequestHandler;
                     }
                     else
                     {
                        registrationList.requestRegistrations.Remove(requestRouting);
                     }
                  }
                  throw;
               }
            }
            /// <summary>
            /// Unregisters opcode 8, subcode 50, the highest opcode 8 subcode handled in this
            /// group.
            /// </summary>
            public void SequenceSetSmcArguments(int contextKey)
            {
               ClientServer.RoutingKey requestRouting = new ClientServer.RoutingKey(8, 50, contextKey);

               Func<IRequest, RequestMetadata, IResponse> previousRequestHandler = null;
               lock (registrationList.registrationLock)
               {
                  registrationList.requestRegistrations.TryGetValue(requestRouting, out previousRequestHandler);
                  registrationList.requestRegistrations.Remove(requestRouting);
               }

               try
               {
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        requestRouting.Opcode, 
                        requestRouting.Subcode, 
                        requestRouting.ContextKey));
               }
               catch
               {
                  lock (registrationList.registrationLock)
                  {
                     if (previousRequestHandler != null)
                     {
                        registrationList.requestRegistrations[requestRouting] = previousRequestHandler;
                     }
                     else
                     {
                        registrationList.requestRegistrations.Remove(requestRouting);
                     }
                  }
                  // The rethrow leaves the exception type as the server call produced it. It is
                  // not wrapped.
                  throw;
               }
            }
            /// <summary>
            /// Unregisters opcode 9, subcode 1, the first of the opcode 9 keys here. The steps
            /// match the opcode 8 methods.
            /// </summary>
            public void LicensingCreateActivationRequest(int contextKey)
            {
               ClientServer.RoutingKey requestRouting = new ClientServer.RoutingKey(9, 1, contextKey);

               Func<IRequest, RequestMetadata, IResponse> previousRequestHandler = null;
               lock (registrationList.registrationLock)
               {
                  // This key may have several contexts registered. Only the entry whose context
                  // key matches the argument is read and removed.
                  registrationList.requestRegistrations.TryGetValue(requestRouting, out previousRequestHandler);
                  registrationList.requestRegistrations.Remove(requestRouting);
               }

               try
               {
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        requestRouting.Opcode, 
                        requestRouting.Subcode, 
                        requestRouting.ContextKey));
               }
               catch
               {
                  lock (registrationList.registrationLock)
                  {
                     if (previousRequestHandler != null)
                     {
                        registrationList.requestRegistrations[requestRouting] = previousRequestHandler;
                     }
                     else
                     {
                        registrationList.requestRegistrations.Remove(requestRouting);
                     }
                  }
                  throw;
               }
            }
            /// <summary>
            /// Unregisters opcode 9, subcode 2 for the given context key.
            /// </summary>
            public void LicensingActivate(int contextKey)
            {
               ClientServer.RoutingKey requestRouting = new ClientServer.RoutingKey(9, 2, contextKey);

               Func<IRequest, RequestMetadata, IResponse> previousRequestHandler = null;
               lock (registrationList.registrationLock)
               {
                  registrationList.requestRegistrations.TryGetValue(requestRouting, out previousRequestHandler);
                  registrationList.requestRegistrations.Remove(requestRouting);
               }

               try
               {
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        requestRouting.Opcode, 
                        requestRouting.Subcode, 
                        requestRouting.ContextKey));
               }
               catch
               {
                  lock (registrationList.registrationLock)
                  {
                     // A null check is enough to tell the two cases apart, because
                     // previousRequestHandler is only non-null when the lookup found a delegate.
                     if (previousRequestHandler != null)
                     {
                        registrationList.requestRegistrations[requestRouting] = previousRequestHandler;
                     }
                     else
                     {
                        registrationList.requestRegistrations.Remove(requestRouting);
                     }
                  }
                  throw;
               }
            }
            /// <summary>
            /// Unregisters opcode 9, subcode 3 for the given context key.
            /// </summary>
            public void LicensingGetISMCProductKey(int contextKey)
            {
               ClientServer.RoutingKey requestRouting = new ClientServer.RoutingKey(9, 3, contextKey);

               Func<IRequest, RequestMetadata, IResponse> previousRequestHandler = null;
               lock (registrationList.registrationLock)
               {
                  registrationList.requestRegistrations.TryGetValue(requestRouting, out previousRequestHandler);
                  registrationList.requestRegistrations.Remove(requestRouting);
               }

               try
               {
                  // For contextKey 7 the server receives UnregisterRequest(9, 3, 7).
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        requestRouting.Opcode, 
                        requestRouting.Subcode, 
                        requestRouting.ContextKey));
               }
               catch
               {
                  lock (registrationList.registrationLock)
                  {
                     if (previousRequestHandler != null)
                     {
                        registrationList.requestRegistrations[requestRouting] = previousRequestHandler;
                     }
                     else
                     {
                        registrationList.requestRegistrations.Remove(requestRouting);
                     }
                  }
                  throw;
               }
            }
            /// <summary>
            /// Unregisters opcode 9, subcode 4, the last opcode 9 key here.
            /// </summary>
            public void LicensingIsActivated(int contextKey)
            {
               ClientServer.RoutingKey requestRouting = new ClientServer.RoutingKey(9, 4, contextKey);

               Func<IRequest, RequestMetadata, IResponse> previousRequestHandler = null;
               lock (registrationList.registrationLock)
               {
                  registrationList.requestRegistrations.TryGetValue(requestRouting, out previousRequestHandler);
                  registrationList.requestRegistrations.Remove(requestRouting);
               }

               try
               {
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        requestRouting.Opcode, 
                        requestRouting.Subcode, 
                        requestRouting.ContextKey));
               }
               catch
               {
                  lock (registrationList.registrationLock)
                  {
                     if (previousRequestHandler != null)
                     {
                        registrationList.requestRegistrations[requestRouting] = previousRequestHandler;
                     }
                     else
                     {
                        registrationList.requestRegistrations.Remove(requestRouting);
                     }
                  }
                  // Control returns to the caller only through this rethrow, after the table has
                  // been made consistent again.
                  throw;
               }
            }
            /// <summary>
            /// Unregisters opcode 10, subcode 1 from the request table for the given context key.
            /// </summary>
            public void MockEmpty(int contextKey)
            {
               ClientServer.RoutingKey requestRouting = new ClientServer.RoutingKey(10, 1, contextKey);

               Func<IRequest, RequestMetadata, IResponse> previousRequestHandler = null;
               lock (registrationList.registrationLock)
               {
                  registrationList.requestRegistrations.TryGetValue(requestRouting, out previousRequestHandler);
                  registrationList.requestRegistrations.Remove(requestRouting);
               }

               try
               {
                  // Failure of this call is the only trigger for restoring the entry. Success
                  // leaves the key unregistered both locally and as requested of the server.
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        requestRouting.Opcode, 
                        requestRouting.Subcode, 
                        requestRouting.ContextKey));
               }
               catch
               {
                  lock (registrationList.registrationLock)
                  {
                     if (previousRequestHandler != null)
                     {
                        registrationList.requestRegistrations[requestRouting] = previousRequestHandler;
                     }
                     else
                     {
                        registrationList.requestRegistrations.Remove(requestRouting);
                     }
                  }
                  throw;
               }
            }
            /// <summary>
            /// Unregisters opcode 10, subcode 2 from the request table for the given context key.
            /// </summary>
            public void MockLarge(int contextKey)
            {
               ClientServer.RoutingKey requestRouting = new ClientServer.RoutingKey(10, 2, contextKey);

               Func<IRequest, RequestMetadata, IResponse> previousRequestHandler = null;
               lock (registrationList.registrationLock)
               {
                  registrationList.requestRegistrations.TryGetValue(requestRouting, out previousRequestHandler);
                  registrationList.requestRegistrations.Remove(requestRouting);
               }

               try
               {
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        requestRouting.Opcode, 
                        requestRouting.Subcode, 
                        requestRouting.ContextKey));
               }
               catch
               {
                  lock (registrationList.registrationLock)
                  {
                     if (previousRequestHandler != null)
                     {
                        registrationList.requestRegistrations[requestRouting] = previousRequestHandler;
                     }
                     else
                     {
                        // Removing an absent key again keeps this branch uniform with the case
                        // where another thread registered the key while the lock was released.
                        registrationList.requestRegistrations.Remove(requestRouting);
                     }
                  }
                  throw;
               }
            }
            /// <summary>
            /// Unregisters an event handler rather than a request handler. The steps are the same,
            /// but they act on eventRegistrations, keyed here by (10, 3, contextKey).
            /// </summary>
            public void MockOnEvent(int contextKey)
            {
               // Event keys are built the same way as request keys. For contextKey 2 this is (10,
               // 3, 2).
               ClientServer.RoutingKey eventRouting = new ClientServer.RoutingKey(10, 3, contextKey);

               // Event handlers return nothing. The saved delegate has the event table's value
               // type so that it can be put back unchanged.
               Action<IEvent, RequestMetadata> previousEventHandler = null;
               lock (registrationList.registrationLock)
               {
                  // Only the event table is read and changed. Any request entry under the same
                  // routing key is left as it is.
                  registrationList.eventRegistrations.TryGetValue(eventRouting, out previousEventHandler);
                  registrationList.eventRegistrations.Remove(eventRouting);
               }

               try
               {
                  // The server receives the same kind of UnregisterRequest used for requests,
                  // carrying only opcode, subcode and context key, with no mark that this is an
                  // event.
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        eventRouting.Opcode, 
                        eventRouting.Subcode, 
                        eventRouting.ContextKey));
               }
               catch
               {
                  lock (registrationList.registrationLock)
                  {
                     // On failure the saved event handler is restored, or the key is cleared if
                     // there was none, just as on the request side.
                     if (previousEventHandler != null)
                     {
                        registrationList.eventRegistrations[eventRouting] = previousEventHandler;
                     }
                     else
                     {
                        registrationList.eventRegistrations.Remove(eventRouting);
                     }
                  }
                  // The original exception reaches the caller once the event table is back to its
                  // earlier entry.
                  throw;
               }
            }
            /// <summary>
            /// Unregisters opcode 11, subcode 1 from the request table for the given context key,
            /// with the same restore-and-rethrow behaviour when the server call fails.
            /// </summary>
            public void ControllerCapabilitiesGetSupportedAxesTasks(int contextKey)
            {
               ClientServer.RoutingKey requestRouting = new ClientServer.RoutingKey(11, 1, contextKey);

               Func<IRequest, RequestMetadata, IResponse> previousRequestHandler = null;
               lock (registrationList.registrationLock)
               {
                  registrationList.requestRegistrations.TryGetValue(requestRouting, out previousRequestHandler);
                  registrationList.requestRegistrations.Remove(requestRouting);
               }

               try
               {
                  // For contextKey 3 the server receives UnregisterRequest(11, 1, 3), matching the
                  // key removed above.
                  sendHelper.ServerUnregister(
                     new UnregisterRequest(
                        requestRouting.Opcode, 
                        requestRouting.Subcode, 
                        requestRouting.ContextKey));
               }
               catch
               {
                  lock (registrationList.registrationLock)
                  {
                     if (previousRequestHandler != null)
                     {
                        registrationList.requestRegistrations[requestRouting] = previousRequestHandler;
                     }
                     else
                     {
                        registrationList.requestRegistrations.Remove(requestRouting);
                     }
                  }
                  // Rethrowing after the restore lets the caller handle the failure while the
                  // local registration is back in place.
                  throw;
               }
            }
         }
      }
   }
}
