// Registrations of the data-collection status and stop requests, whose Send and Unregister stand in Requester.SendHelper.SmcInfoToObjectFile.cs and Requester_UnregisterHelper.cs.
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
                /// Registers under (3, 43, contextKey). The stored wrapper casts each routed
                /// IRequest to DataCollectionGetStatusRequest, so a request of another type throws
                /// InvalidCastException at dispatch.
                /// </summary>
                public void SmcDataCollectionGetStatus(Func<Requests.Smc.DataCollectionGetStatusRequest, RequestMetadata, Requests.Smc.DataCollectionGetStatusResponse> newHandler, int contextKey)
                {
                    registerRequest(new RoutingKey(3, 43, contextKey), (request, requestMetadata) => newHandler((Requests.Smc.DataCollectionGetStatusRequest)request, requestMetadata), Requests.Smc.DataCollectionGetStatusRequest.RequestVersion);
                }

                /// <summary>
                /// Same as the status registration, but with subcode 44 and
                /// DataCollectionStopRequest.
                /// </summary>
                public void SmcDataCollectionStop(Func<Requests.Smc.DataCollectionStopRequest, RequestMetadata, Requests.Smc.DataCollectionStopResponse> newHandler, int contextKey)
                {
                    registerRequest(new RoutingKey(3, 44, contextKey), (request, requestMetadata) => newHandler((Requests.Smc.DataCollectionStopRequest)request, requestMetadata), Requests.Smc.DataCollectionStopRequest.RequestVersion);
                }

                /// <summary>
                /// Claims the key in the local table under the lock, then announces it with
                /// ServerRegister. On any exception it writes back the earlier entry and rethrows.
                /// </summary>
                private void registerRequest(RoutingKey key, Func<IRequest, RequestMetadata, IResponse> handler, int requestVersion)
                {
                    // The catch reads this, so it must be assigned before the try.
                    Func<IRequest, RequestMetadata, IResponse> oldHandler = null;
                    try
                    {
                        lock (registrationList.registrationLock)
                        {
                            // TryGetValue leaves oldHandler null when the key is absent, so a key
                            // mapped to null also counts as free.
                            registrationList.requestRegistrations.TryGetValue(key, out oldHandler);
                            if (oldHandler != null)
                            {
                                throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
                            }
                            registrationList.requestRegistrations[key] = handler;
                        }
                        // Runs outside the lock, so a slow server call does not hold up other
                        // registrations.
                        sendHelper.ServerRegister(new Requests.Server.RegisterRequest(key.Opcode, key.Subcode, key.ContextKey, requestVersion));
                    }
                    catch
                    {
                        lock (registrationList.registrationLock)
                        {
                            // On a duplicate this writes the same handler back. On a
                            // ServerRegister failure oldHandler is null, so the key stays mapped
                            // to null.
                            registrationList.requestRegistrations[key] = oldHandler;
                        }
                        // throw; keeps the original stack trace.
                        throw;
                    }
                }
            }
        }
    }
}
