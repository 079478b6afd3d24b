/*
 * Removes callback registrations for a fixed set of routing keys, with one method per key. Each
 * key is built from a constant opcode and subcode plus the caller's context key. Each method takes
 * the current callback out of the shared registration list under registrationLock, then asks the
 * server to unregister the same three values outside the lock. If the server call throws, the
 * method puts back the callback it took, or clears the key if there was none, and then rethrows.
 * Two methods work on event handlers in eventRegistrations, and the rest work on request handlers
 * in requestRegistrations.
 */
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Requests.Server;
using System;

namespace Garvaren.Automation1.Communication
{
    public sealed partial class Requester
    {
        public sealed partial class RegistrationList
        {
            public sealed partial class UnregisterHelper
            {
                /// <summary>Deregisters a callback for a specified context key.</summary>
                public void ControllerCapabilitiesGetControllerType(int contextKey)
                {
                    // Opcode and subcode are fixed for this method and only the context key
                    // varies: contextKey 7 gives (11, 2, 7), and those same numbers go to the
                    // server below.
                    RoutingKey key = new RoutingKey(11, 2, contextKey);
                    // Stays null when the key has no request callback, because TryGetValue writes
                    // the default for a reference type on a failed lookup; the catch block uses
                    // that null to choose between clearing and restoring.
                    Func<IRequest, RequestMetadata, IResponse> func;
                    lock (this.registrationList.registrationLock)
                    {
                        // Reading and removing under one lock means no other thread can change the
                        // entry between the two steps, so func is exactly the callback that was
                        // taken out.
                        this.registrationList.requestRegistrations.TryGetValue(key, out func);
                        this.registrationList.requestRegistrations.Remove(key);
                    }
                    // The server round trip starts after the lock is released, so other code
                    // waiting on registrationLock is not held up for the duration of the call.
                    try
                    {
                        this.sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (func == null)
                            {
                                // No callback existed before the call, so the key is removed again
                                // to leave it absent, as it was at the start.
                                this.registrationList.requestRegistrations.Remove(key);
                            }
                            else
                            {
                                // The indexer adds or overwrites, so the old callback goes back
                                // even if the key was filled again while the server call was
                                // running.
                                this.registrationList.requestRegistrations[key] = func;
                            }
                        }
                        // A bare throw rethrows the original exception with its stack trace, and
                        // it does so only after the local entry has been put back.
                        throw;
                    }
                }

                /// <summary>Deregisters a callback for a specified context key.</summary>
                public void ControllerCapabilitiesGetEthernetConfigurationSupport(int contextKey)
                {
                    // Same steps as the method above with subcode 3: contextKey 4 gives the key
                    // (11, 3, 4).
                    RoutingKey key = new RoutingKey(11, 3, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func;
                    lock (this.registrationList.registrationLock)
                    {
                        this.registrationList.requestRegistrations.TryGetValue(key, out func);
                        // Remove on an absent key returns false and changes nothing, so
                        // unregistering a key that was never registered still goes on to the
                        // server call.
                        this.registrationList.requestRegistrations.Remove(key);
                    }
                    try
                    {
                        // The UnregisterRequest is built from the key's Opcode, Subcode and
                        // ContextKey, so the server is named the same entry that was just removed
                        // locally.
                        this.sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));
                    }
                    catch
                    {
                        // The catch has no filter, so an exception of any type triggers the
                        // restore.
                        lock (this.registrationList.registrationLock)
                        {
                            if (func == null)
                            {
                                this.registrationList.requestRegistrations.Remove(key);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[key] = func;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>Deregisters a callback for a specified context key.</summary>
                public void ControllerCapabilitiesPerformsSoftwareUpdating(int contextKey)
                {
                    // Subcode 4 under opcode 11: contextKey 2 removes (11, 4, 2) and sends those
                    // numbers to the server.
                    RoutingKey key = new RoutingKey(11, 4, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func;
                    // Every method here guards requestRegistrations and eventRegistrations with
                    // this one lock object, so request and event changes cannot interleave.
                    lock (this.registrationList.registrationLock)
                    {
                        this.registrationList.requestRegistrations.TryGetValue(key, out func);
                        this.registrationList.requestRegistrations.Remove(key);
                    }
                    try
                    {
                        this.sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));
                    }
                    catch
                    {
                        // The lock is taken a second time because the first lock was released
                        // before the server call.
                        lock (this.registrationList.registrationLock)
                        {
                            if (func == null)
                            {
                                this.registrationList.requestRegistrations.Remove(key);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[key] = func;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>Deregisters a callback for a specified context key.</summary>
                public void ControllerCapabilitiesUsesHyperWireCard(int contextKey)
                {
                    // Key (11, 5, contextKey); the other methods differ only in these two
                    // constants and, for the two event keys, in which dictionary they use.
                    RoutingKey key = new RoutingKey(11, 5, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func;
                    lock (this.registrationList.registrationLock)
                    {
                        this.registrationList.requestRegistrations.TryGetValue(key, out func);
                        // From here until the server call returns, the key is missing from
                        // requestRegistrations, so any lookup by another thread in that window
                        // finds no callback.
                        this.registrationList.requestRegistrations.Remove(key);
                    }
                    try
                    {
                        // If ServerUnregister returns normally, the local removal stands and
                        // nothing else runs.
                        this.sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (func == null)
                            {
                                this.registrationList.requestRegistrations.Remove(key);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[key] = func;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>Deregisters a callback for a specified context key.</summary>
                public void ControllerCapabilitiesHasSettableClock(int contextKey)
                {
                    // Key (11, 6, contextKey).
                    RoutingKey key = new RoutingKey(11, 6, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func;
                    lock (this.registrationList.registrationLock)
                    {
                        this.registrationList.requestRegistrations.TryGetValue(key, out func);
                        this.registrationList.requestRegistrations.Remove(key);
                    }
                    try
                    {
                        // Nothing checks whether func was found, so a repeated call for an already
                        // unregistered context key still sends an unregister request to the
                        // server.
                        this.sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (func == null)
                            {
                                this.registrationList.requestRegistrations.Remove(key);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[key] = func;
                            }
                        }
                        // The caller sees the server's failure, and the registration it meant to
                        // remove is still in place locally.
                        throw;
                    }
                }

                /// <summary>Deregisters a callback for a specified context key.</summary>
                public void ControllerCapabilitiesHasAccessControlSupport(int contextKey)
                {
                    // Key (11, 7, contextKey); the context key is passed through unchecked, so -1
                    // gives (11, 7, -1) and reaches the server as it is.
                    RoutingKey key = new RoutingKey(11, 7, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func;
                    lock (this.registrationList.registrationLock)
                    {
                        this.registrationList.requestRegistrations.TryGetValue(key, out func);
                        this.registrationList.requestRegistrations.Remove(key);
                    }
                    try
                    {
                        this.sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // func is null both when the key was absent and when the stored
                            // callback was itself null; in either case the key ends up removed
                            // instead of restored.
                            if (func == null)
                            {
                                this.registrationList.requestRegistrations.Remove(key);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[key] = func;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>Deregisters a callback for a specified context key.</summary>
                public void ControllerCapabilitiesHasEthercatSupport(int contextKey)
                {
                    // Key (11, 8, contextKey), the last opcode-11 key in this class.
                    RoutingKey key = new RoutingKey(11, 8, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func;
                    lock (this.registrationList.registrationLock)
                    {
                        this.registrationList.requestRegistrations.TryGetValue(key, out func);
                        this.registrationList.requestRegistrations.Remove(key);
                    }
                    try
                    {
                        this.sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (func == null)
                            {
                                this.registrationList.requestRegistrations.Remove(key);
                            }
                            else
                            {
                                // The restore reuses the key built at the top, so the callback
                                // goes back under the same opcode, subcode and context key.
                                this.registrationList.requestRegistrations[key] = func;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>Deregisters a callback for a specified context key.</summary>
                public void SoftwareAndFirmwareUpdateUpdateDrivesCardAndSoftware(int contextKey)
                {
                    // The opcode changes to 12 here: contextKey 3 gives (12, 1, 3).
                    RoutingKey key = new RoutingKey(12, 1, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func;
                    lock (this.registrationList.registrationLock)
                    {
                        this.registrationList.requestRegistrations.TryGetValue(key, out func);
                        // The entry is removed locally before the server is asked, and the catch
                        // block below is what undoes this step on failure.
                        this.registrationList.requestRegistrations.Remove(key);
                    }
                    try
                    {
                        this.sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (func == null)
                            {
                                this.registrationList.requestRegistrations.Remove(key);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[key] = func;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>Deregisters a callback for a specified context key.</summary>
                public void SoftwareAndFirmwareUpdateOnUpdateProgressChanged(int contextKey)
                {
                    // Key (12, 2, contextKey) names an event, so this method works on
                    // eventRegistrations and not on requestRegistrations.
                    RoutingKey key = new RoutingKey(12, 2, contextKey);
                    // Event callbacks are Action<IEvent, RequestMetadata> and return nothing,
                    // unlike the request callbacks, which return an IResponse.
                    Action<IEvent, RequestMetadata> action;
                    lock (this.registrationList.registrationLock)
                    {
                        // Only eventRegistrations is touched, so a request callback stored under
                        // the same key in requestRegistrations would be left in place.
                        this.registrationList.eventRegistrations.TryGetValue(key, out action);
                        this.registrationList.eventRegistrations.Remove(key);
                    }
                    try
                    {
                        // The server gets the same UnregisterRequest type that the request keys
                        // use; only the local dictionary differs.
                        this.sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (action == null)
                            {
                                this.registrationList.eventRegistrations.Remove(key);
                            }
                            else
                            {
                                // Restores the removed event handler and overwrites any handler
                                // that was set for the key during the server call.
                                this.registrationList.eventRegistrations[key] = action;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>Deregisters a callback for a specified context key.</summary>
                public void SoftwareAndFirmwareUpdateOnTriggerFullControllerReboot(int contextKey)
                {
                    // Second event key, (12, 3, contextKey): contextKey 9 gives (12, 3, 9).
                    RoutingKey key = new RoutingKey(12, 3, contextKey);
                    Action<IEvent, RequestMetadata> action;
                    lock (this.registrationList.registrationLock)
                    {
                        this.registrationList.eventRegistrations.TryGetValue(key, out action);
                        this.registrationList.eventRegistrations.Remove(key);
                    }
                    try
                    {
                        this.sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            // action is null when no handler was stored, so the key is cleared
                            // instead of restored.
                            if (action == null)
                            {
                                this.registrationList.eventRegistrations.Remove(key);
                            }
                            else
                            {
                                this.registrationList.eventRegistrations[key] = action;
                            }
                        }
                        // The rethrow comes after the lock block has exited, so the lock is free
                        // by the time the exception reaches the caller.
                        throw;
                    }
                }

                /// <summary>Deregisters a callback for a specified context key.</summary>
                public void SoftwareAndFirmwareUpdateWasLastSoftwareUpdateSuccessful(int contextKey)
                {
                    // Back to requestRegistrations: (12, 4, contextKey) is a request key, even
                    // though it follows the two event keys in opcode 12.
                    RoutingKey key = new RoutingKey(12, 4, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func;
                    lock (this.registrationList.registrationLock)
                    {
                        this.registrationList.requestRegistrations.TryGetValue(key, out func);
                        this.registrationList.requestRegistrations.Remove(key);
                    }
                    try
                    {
                        this.sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (func == null)
                            {
                                this.registrationList.requestRegistrations.Remove(key);
                            }
                            else
                            {
                                // The restored value is the exact delegate instance that was
                                // removed, so the callback behaves as it did before.
                                this.registrationList.requestRegistrations[key] = func;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>Deregisters a callback for a specified context key.</summary>
                public void SoftwareAndFirmwareUpdatePerformInitialControllerProvision(int contextKey)
                {
                    // Key (12, 5, contextKey).
                    RoutingKey key = new RoutingKey(12, 5, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func;
                    lock (this.registrationList.registrationLock)
                    {
                        this.registrationList.requestRegistrations.TryGetValue(key, out func);
                        this.registrationList.requestRegistrations.Remove(key);
                    }
                    try
                    {
                        // On success the server and the local list both lack the key; on failure
                        // the catch puts back the local entry.
                        this.sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (func == null)
                            {
                                this.registrationList.requestRegistrations.Remove(key);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[key] = func;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>Deregisters a callback for a specified context key.</summary>
                public void SoftwareAndFirmwareUpdateEnterDeviceConfigurationMode(int contextKey)
                {
                    // Key (12, 6, contextKey): contextKey 11 gives (12, 6, 11).
                    RoutingKey key = new RoutingKey(12, 6, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func;
                    lock (this.registrationList.registrationLock)
                    {
                        this.registrationList.requestRegistrations.TryGetValue(key, out func);
                        // Removing inside the same lock as the read means a concurrent unregister
                        // of this key sees either the full entry or none, never half a change.
                        this.registrationList.requestRegistrations.Remove(key);
                    }
                    try
                    {
                        this.sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (func == null)
                            {
                                // Removes only this one key; other context keys with opcode 12 and
                                // subcode 6 are not affected.
                                this.registrationList.requestRegistrations.Remove(key);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[key] = func;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>Deregisters a callback for a specified context key.</summary>
                public void SoftwareAndFirmwareUpdateExitDeviceConfigurationMode(int contextKey)
                {
                    // Key (12, 7, contextKey), which has the same opcode as the method above and a
                    // subcode one higher.
                    RoutingKey key = new RoutingKey(12, 7, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func;
                    lock (this.registrationList.registrationLock)
                    {
                        this.registrationList.requestRegistrations.TryGetValue(key, out func);
                        this.registrationList.requestRegistrations.Remove(key);
                    }
                    try
                    {
                        // The server call can throw after the key has already left the local list,
                        // which is why func was kept in a local variable.
                        this.sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (func == null)
                            {
                                this.registrationList.requestRegistrations.Remove(key);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[key] = func;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>Deregisters a callback for a specified context key.</summary>
                public void SoftwareAndFirmwareUpdateAsyncIdentifyDrivesAndCard(int contextKey)
                {
                    // Key (12, 8, contextKey), the last opcode-12 key here.
                    RoutingKey key = new RoutingKey(12, 8, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func;
                    lock (this.registrationList.registrationLock)
                    {
                        this.registrationList.requestRegistrations.TryGetValue(key, out func);
                        this.registrationList.requestRegistrations.Remove(key);
                    }
                    try
                    {
                        this.sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (func == null)
                            {
                                this.registrationList.requestRegistrations.Remove(key);
                            }
                            else
                            {
                                // Assigning through the indexer cannot throw for a duplicate key,
                                // unlike Add, so the restore succeeds whatever the key holds at
                                // that moment.
                                this.registrationList.requestRegistrations[key] = func;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>Deregisters a callback for a specified context key.</summary>
                public void CompilerUtilitiesProgramAutomationGetAutoIncludeFilePaths(int contextKey)
                {
                    // The opcode changes to 13: contextKey 1 gives (13, 1, 1).
                    RoutingKey key = new RoutingKey(13, 1, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func;
                    lock (this.registrationList.registrationLock)
                    {
                        this.registrationList.requestRegistrations.TryGetValue(key, out func);
                        this.registrationList.requestRegistrations.Remove(key);
                    }
                    try
                    {
                        // Any exception from the server call, including one raised while building
                        // or sending the request, ends up in the catch block below.
                        this.sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (func == null)
                            {
                                this.registrationList.requestRegistrations.Remove(key);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[key] = func;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>Deregisters a callback for a specified context key.</summary>
                public void CompilerUtilitiesProgramAutomationGetAutoImportFilePaths(int contextKey)
                {
                    // Key (13, 2, contextKey).
                    RoutingKey key = new RoutingKey(13, 2, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func;
                    lock (this.registrationList.registrationLock)
                    {
                        this.registrationList.requestRegistrations.TryGetValue(key, out func);
                        this.registrationList.requestRegistrations.Remove(key);
                    }
                    try
                    {
                        this.sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (func == null)
                            {
                                // Leaves the key absent again, because there was no callback to
                                // restore.
                                this.registrationList.requestRegistrations.Remove(key);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[key] = func;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>Deregisters a callback for a specified context key.</summary>
                public void LogCallbackClear(int contextKey)
                {
                    // The opcode changes to 14: contextKey 6 gives (14, 1, 6).
                    RoutingKey key = new RoutingKey(14, 1, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func;
                    lock (this.registrationList.registrationLock)
                    {
                        this.registrationList.requestRegistrations.TryGetValue(key, out func);
                        this.registrationList.requestRegistrations.Remove(key);
                    }
                    try
                    {
                        // Only this key and its context are named to the server, so other
                        // registrations are left in place there.
                        this.sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (func == null)
                            {
                                this.registrationList.requestRegistrations.Remove(key);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[key] = func;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>Deregisters a callback for a specified context key.</summary>
                public void LogSequencingClear(int contextKey)
                {
                    // Key (14, 2, contextKey).
                    RoutingKey key = new RoutingKey(14, 2, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func;
                    lock (this.registrationList.registrationLock)
                    {
                        this.registrationList.requestRegistrations.TryGetValue(key, out func);
                        this.registrationList.requestRegistrations.Remove(key);
                    }
                    try
                    {
                        this.sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (func == null)
                            {
                                this.registrationList.requestRegistrations.Remove(key);
                            }
                            else
                            {
                                // Puts back the callback that the first lock block removed.
                                this.registrationList.requestRegistrations[key] = func;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>Deregisters a callback for a specified context key.</summary>
                public void EthercatStartEthercatProcess(int contextKey)
                {
                    // The opcode changes to 15: contextKey 2 gives (15, 1, 2).
                    RoutingKey key = new RoutingKey(15, 1, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func;
                    lock (this.registrationList.registrationLock)
                    {
                        this.registrationList.requestRegistrations.TryGetValue(key, out func);
                        this.registrationList.requestRegistrations.Remove(key);
                    }
                    try
                    {
                        // Same server unregistration as every other method in this class, with
                        // opcode 15 and subcode 1 taken from the key.
                        this.sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (func == null)
                            {
                                this.registrationList.requestRegistrations.Remove(key);
                            }
                            else
                            {
                                this.registrationList.requestRegistrations[key] = func;
                            }
                        }
                        throw;
                    }
                }

                /// <summary>Deregisters a callback for a specified context key.</summary>
                public void EthercatStopEthercatProcess(int contextKey)
                {
                    // Key (15, 2, contextKey), the last routing key in this class.
                    RoutingKey key = new RoutingKey(15, 2, contextKey);
                    Func<IRequest, RequestMetadata, IResponse> func;
                    lock (this.registrationList.registrationLock)
                    {
                        this.registrationList.requestRegistrations.TryGetValue(key, out func);
                        // After this line the caller's callback is no longer in the local list,
                        // whatever the server call does next.
                        this.registrationList.requestRegistrations.Remove(key);
                    }
                    try
                    {
                        this.sendHelper.ServerUnregister(new UnregisterRequest(key.Opcode, key.Subcode, key.ContextKey));
                    }
                    catch
                    {
                        lock (this.registrationList.registrationLock)
                        {
                            if (func == null)
                            {
                                this.registrationList.requestRegistrations.Remove(key);
                            }
                            else
                            {
                                // A failed server call therefore leaves the stop callback
                                // registered, just as it was before this method ran.
                                this.registrationList.requestRegistrations[key] = func;
                            }
                        }
                        // Rethrows to the caller after the local state has been restored.
                        throw;
                    }
                }

            }
        }
    }
}
