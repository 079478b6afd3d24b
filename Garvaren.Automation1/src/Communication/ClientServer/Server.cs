using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Garvaren.Automation1.Communication.Handshake;

namespace Garvaren.Automation1.Communication.ClientServer
{
    /// <summary>
    /// Utility to track connected clients, maintain connections, and correctly route client messages.
    /// </summary>
    public sealed class Server
    {
        /// <summary>
        /// This is a snapshot of the keys taken at call time; later logins and logouts do not
        /// change the returned list.
        /// </summary>
        public IReadOnlyList<int> LoggedInClientIds => loggedInClients.Keys.ToList().AsReadOnly();

        /*
         * Event handling for Logging Clients In and Out
         */
        private readonly Func<int, string, string, int> authenticateUserDelegate;
        /// <summary>
        /// Called for every Broadcast chunk and every new, non-reply Message chunk. It runs on the
        /// handling client's thread.
        /// </summary>
        private readonly Func<RoutingKey, IReadOnlyList<int>> routingLookupDelegate;
        private readonly Action<int> clientLoggedOutDelegate;
        /// <summary>
        /// All logging goes through ?., so a null logger simply turns logging off.
        /// </summary>
        private readonly ILogger? logger;

        /*
         * Local IDs
         * 
         * Note that these IDs are different from the client's IDs, since multiple servers
         * can be running at the same time in the same process. 
         */
        private readonly int serverInstanceNumber;
        /// <summary>
        /// Only changed through Interlocked.Increment, so the first id is 1 and ids are not reused
        /// while the count stays below int.MaxValue.
        /// </summary>
        private int clientIdCounter;

        /// <summary>
        /// Written by client threads at login and logout and read by every client thread while
        /// routing, hence the concurrent dictionary. An entry exists only between a successful
        /// handshake and the end of that client's thread.
        /// </summary>
        private readonly ConcurrentDictionary<int, ClientProxy> loggedInClients = new(4, 100);

        /// <summary>
        /// Constructs a new server to manage connections.
        /// </summary>
        /// <param name="authenticateUserDelegate">A method that takes a client name and client hash and returns the authenticated user instance number >= 0, or <see cref="HandshakeResultCode.AuthenticationFailed"/>.</param>
        /// <param name="routingLookupDelegate">A method called every time a new <see cref="Chunk"/> is received, and should be used to calculate the id of the client to route a message to given the conditions. This should typically return the result of <see cref="RoutingMap.ResolveDispatch"/>.</param>
        /// <param name="clientLoggedOutDelegate">A method to call when a client id is removed from <see cref="LoggedInClientIds"/> so that the <see cref="RoutingMap"/> can remove the id from all entries.</param>
        /// <param name="logger"><see cref="ILogger"/> implementation to relay all status and error information to.</param>
        public Server(Func<int, string, string, int> authenticateUserDelegate, Func<RoutingKey, IReadOnlyList<int>> routingLookupDelegate, Action<int> clientLoggedOutDelegate, ILogger? logger)
        {
            this.authenticateUserDelegate = authenticateUserDelegate ?? throw new ArgumentNullException(nameof(authenticateUserDelegate));
            this.routingLookupDelegate = routingLookupDelegate ?? throw new ArgumentNullException(nameof(this.routingLookupDelegate));
            this.clientLoggedOutDelegate = clientLoggedOutDelegate ?? throw new ArgumentNullException(nameof(this.clientLoggedOutDelegate));
            this.logger = logger;

            // Random.Next excludes the upper bound, so this is 1000 to 9999. It tags log lines and
            // is passed to the handshake. Two servers can draw the same number.
            this.serverInstanceNumber = new Random().Next(1000, 10000);
        }

        /// <summary>
        /// Listens for clients on any of the network layer listeners in <paramref name="networkLayerListeners"/>.
        /// This method will not return until <paramref name="cancellationToken"/> is canceled.
        /// </summary>
        public void Listen(IReadOnlyList<INetworkLayerListener> networkLayerListeners, CancellationToken cancellationToken)
        {
            // The version can be null; interpolation then prints nothing for it.
            Version? version = Assembly.GetExecutingAssembly().GetName().Version;
            this.logger?.Log(LogLevel.Statement, $"Server {{{serverInstanceNumber}}}: Starting listening with {networkLayerListeners.Count} listeners, running version {version}.");

            try
            {
                // Each client id is paired with its task so the id can be passed to
                // clientLoggedOutDelegate once the task ends.
                List<Tuple<int, Task>> incomingClientTasks = new();
                while (!cancellationToken.IsCancellationRequested)
                {
                    // For each port we are listening to
                    foreach (INetworkLayerListener networkLayerListener in networkLayerListeners)
                    {
                        // See if a new client is connecting. If not, continue on to the next listener - nothing here.
                        INetworkLayer? newNetworkLayer = networkLayerListener.TryAccept();
                        // A null result means this listener has no new client at the moment.
                        if (newNetworkLayer == null)
                        {
                            continue;
                        }

                        // Bring the new client under management
                        int clientId = Interlocked.Increment(ref this.clientIdCounter);
                        // The id is taken before the handshake. A client that fails the handshake
                        // still uses up an id and still triggers clientLoggedOutDelegate later.
                        // LongRunning is requested because the handler blocks in ReceiveData for
                        // the whole connection.
                        ClientProxy newClientProxy = new ClientProxy(clientId, newNetworkLayer);

                        // Spawn a handling task that handles the client handshake, and then the client's communications with us until they exit.
                        incomingClientTasks.Add(Tuple.Create(newClientProxy.ClientId, Task.Factory.StartNew(() => incomingClientChunkThread(newClientProxy), TaskCreationOptions.LongRunning)));

                        // Users can cancel the listening process via the cancellation token.
                        // We want to check between each connection because multiple people could be trying to connect.
                        // If the user has cancelled, then we need to exit the loop without trying to accept any more clients.
                        if (cancellationToken.IsCancellationRequested)
                        {
                            break;
                        }
                    }

                    // Done processing incoming clients. If we already got the cancellation token, don't waste time doing the below processing since we're going to exit.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        break;
                    }

                    // Artificial wait to make sure the client threads have a chance to do work, with the goal to reduce log output explosions (if a new client connects, logs what it's doing, another client might get logged *before* it).
                    Thread.Sleep(10);

                    // Job house-keeping - find if any of our client threads are done
                    foreach (Tuple<int, Task> client in incomingClientTasks.ToArray() /* We delete from the list in the loop - thus, we need a copy */)
                    {
                        // Finished tasks are collected only here. The logout delegate therefore
                        // runs on the Listen thread, at least one 10 ms pass after a client thread
                        // ends.
                        if (client.Item2.IsCompleted)
                        {
                            incomingClientTasks.Remove(client);
                            try
                            {
                                // Wait on a completed, faulted task rethrows its exception.
                                // Catching it keeps one failed client from stopping the listen
                                // loop.
                                client.Item2.Wait();
                            }
                            catch (Exception ex)
                            {
                                this.logger?.Log(LogLevel.Error, $"Server {{{serverInstanceNumber}}}: Client id #{client.Item1} thread had unexpected exception that was swallowed while exiting: {ex}");
                            }

                            // Invoke the delegate so internal server code can recognize that this user id is no longer
                            // accessible, and remove it from internal lookup structures.
                            this.clientLoggedOutDelegate.Invoke(client.Item1);
                        }
                    }
                }

                // Clients whose tasks are still running when the loop exits are not passed to
                // clientLoggedOutDelegate here.
                this.logger?.Log(LogLevel.Statement, $"Server {{{serverInstanceNumber}}}: Stopping listening.");

                // Take out all our clients
                foreach (ClientProxy loggedInClient in loggedInClients.Values)
                {
                    // This makes each logged-in client's blocked ReceiveData throw, which ends its
                    // thread. Clients still in the handshake are not in loggedInClients, so they
                    // are not reached here.
                    loggedInClient.NetworkLayer.Disconnect();
                }
            }
            finally
            {
                // Dispose all listeners to free their underlying resources
                foreach (INetworkLayerListener networkLayerListener in networkLayerListeners)
                {
                    // Each Dispose is wrapped separately so that one failure does not stop the
                    // remaining listeners from being disposed. The finally block also runs if the
                    // loop throws.
                    try
                    {
                        networkLayerListener.Dispose();
                    }
                    catch
                    {
                        // Ignore; we're on our way out
                    }
                }
            }
        }

        /// <summary>
        /// Helper function to simply output a non-message-carrying chunk.
        /// </summary>
        private void sendChunk(ClientProxy clientProxy, ChunkType chunkType, ChunkFlags chunkFlags, MessageId messageId, MessageId inReplyToId, RoutingKey routingKey, int chunkIndex, int totalChunkCount)
        {
            // With an empty array and size 0, Serialize computes index 0 and min(0, 0) = 0 payload
            // bytes, producing a 41-byte header-only chunk.
            byte[] toSend = ChunkSerializer.Serialize(chunkType,
                                                      chunkFlags,
                                                      messageId,
                                                      inReplyToId,
                                                      routingKey,
                                                      chunkIndex,
                                                      totalChunkCount,
                                                      Array.Empty<byte>(),
                                                      0);

            // Exceptions are not caught here. In incomingClientChunkThread they end the loop of
            // the client being answered.
            clientProxy.NetworkLayer.SendData(toSend);
        }

        /// <summary>
        /// Executed in its own thread. Handles the active operation of a client
        /// </summary>
        private void incomingClientChunkThread(ClientProxy clientProxy)
        {
            // Stays -1 in the log lines if the handshake throws before setting it.
            int clientInstanceNumber = -1;

            try
            {
                // This is a potentially long-running task, so they can be slow-loaders.
                // So we need to make sure this doesn't block the monitoring loop.
                VersionNumber clientVersionNumber;
                // The client becomes a routing target only when logInAction runs. Before that,
                // Acks, Broadcasts and Messages addressed to it find no entry.
                new Handshaker().DoServerHandshake(clientProxy.NetworkLayer,
                                                    authenticateUserDelegate,
                                                    logInAction: () =>
                                                    {
                                                        // Just don't log them in until the handshake succeeds
                                                        loggedInClients.TryAdd(clientProxy.ClientId, clientProxy);
                                                    },
                                                    this.serverInstanceNumber,
                                                    clientProxy.ClientId,
                                                    out clientInstanceNumber,
                                                    out clientVersionNumber);

                this.logger?.Log(LogLevel.Statement, $"Server {{{this.serverInstanceNumber}}}: Client {{{clientInstanceNumber}/#{clientProxy.ClientId}}} logged in running version {clientVersionNumber.Major}.{clientVersionNumber.Minor}.{clientVersionNumber.Patch}.{clientVersionNumber.Build}.");

                // The loop ends only through an exception, normally from ReceiveData after a
                // disconnect.
                while (true) // Client disconnect is detected by exception's thrown from sub-methods
                {
                    // Actually do communication!
                    byte[] receiveBuffer = clientProxy.NetworkLayer.ReceiveData();

                    // The payload is discarded because the whole raw chunk is forwarded unchanged;
                    // the server never reassembles messages. A malformed chunk is skipped and the
                    // connection stays open.
                    if (!ChunkSerializer.TryDeserialize(receiveBuffer,
                                                        out ChunkType chunkType,
                                                        out ChunkFlags chunkFlags,
                                                        out MessageId messageId,
                                                        out MessageId inReplyToId,
                                                        out RoutingKey routingKey,
                                                        out int chunkIndex,
                                                        out int totalChunkCount,
                                                        out _))
                    {
                        // We received data, but it didn't turn into a chunk?  That means it was malformed.
                        // It's probably from a previous server. Ignore it.
                        this.logger?.Log(LogLevel.Warning, $"Server {{{this.serverInstanceNumber}}}: Client {{{clientInstanceNumber}/#{clientProxy.ClientId}}}: Received malformed chunk from client, ignoring.");
                        continue;
                    }

                    ChunkId chunkId = new ChunkId(messageId, chunkType, chunkIndex);

                    // Id of the message the chunk is going to, if any (thus, is it a reply?)
                    bool isReplyChunk = inReplyToId != MessageId.None;

                    // 
                    // Determine where to put the message
                    // 
                    if (chunkType == ChunkType.Ack)
                    {
                        // Acks come from the client, and are used to let the client know that its messages have all been sent.
                        // Two conditions can happen:
                        // 1. The client is still initializing. Drop the Ack.
                        // 2. The client has fully initialized. Forward the Ack.
                        if (!loggedInClients.TryGetValue(messageId.ClientId, out ClientProxy? destinationProxy))
                        {
                            // We don't know who the client is yet...this is part of the handshake procedure.
                            // Just don't forward the response.
                            continue;
                        }
                        else
                        {
                            // We do know that client, forward the response
                            try
                            {
                                // Acks are routed by the client id inside messageId, not by the
                                // sender of the chunk.
                                destinationProxy.NetworkLayer.SendData(receiveBuffer);
                            }
                            catch (Exception ex)
                            {
                                // A failed forward is only logged; the sender of the Ack is not
                                // told.
                                this.logger?.Log(LogLevel.Warning, $"Server {{{this.serverInstanceNumber}}}: Client {{{clientInstanceNumber}/#{clientProxy.ClientId}}}: Failed forwarding ack {messageId.Id}{routingKey} to Client #{destinationProxy.ClientId}: {ex.Message}");
                            }
                        }
                    }
                    else if (chunkType == ChunkType.Broadcast)
                    {
                        // Client -> Client broadcasts
                        if (messageId.ClientId != clientProxy.ClientId)
                        {
                            // The id in messageId must be the id this server gave to this
                            // connection. Unlike Message chunks, a rejected broadcast gets no
                            // error Ack.
                            this.logger?.Log(LogLevel.Warning, $"Server {{{this.serverInstanceNumber}}}: Client {{{clientInstanceNumber}/#{clientProxy.ClientId}}}: Received spoofed broadcast from client, rejecting (was {messageId.ClientId}).");
                            continue;
                        }
                        else if (isReplyChunk)
                        {
                            this.logger?.Log(LogLevel.Warning, $"Server {{{this.serverInstanceNumber}}}: Client {{{clientInstanceNumber}/#{clientProxy.ClientId}}}: Received spoofed broadcast from client as a reply, rejecting (was {inReplyToId.ClientId}).");
                            continue;
                        }
                        else
                        {
                            // Ids that are not logged in are skipped. The sender receives its own
                            // broadcast if the lookup returns its id. A failed send to one
                            // destination does not stop the rest.
                            IReadOnlyList<int> destinationClientIds = routingLookupDelegate.Invoke(routingKey);
                            foreach (int destinationClientId in destinationClientIds)
                            {
                                if (loggedInClients.TryGetValue(destinationClientId, out ClientProxy? destinationProxy))
                                {
                                    try
                                    {
                                        destinationProxy.NetworkLayer.SendData(receiveBuffer);
                                    }
                                    catch (Exception ex)
                                    {
                                        this.logger?.Log(LogLevel.Warning, $"Server {{{this.serverInstanceNumber}}}: Client {{{clientInstanceNumber}/#{clientProxy.ClientId}}}: Failed forwarding broadcast {messageId.Id}{routingKey} to Client #{destinationProxy.ClientId}: {ex.Message}");
                                    }
                                }
                            }

                            // The broadcaster gets no Ack from the server, whether the forwards
                            // succeed or fail.
                            continue;
                        }
                    }
                    else if (chunkType == ChunkType.Message)
                    {
                        if (messageId.ClientId != clientProxy.ClientId)
                        {
                            // The chunk claims to come from a different client; reject it.
                            this.logger?.Log(LogLevel.Warning, $"Server {{{this.serverInstanceNumber}}}: Client {{{clientInstanceNumber}/#{clientProxy.ClientId}}}: Received spoofed chunk from client, rejecting (was {messageId.ClientId}).");
                            // The error Ack reuses the claimed messageId and goes back over this
                            // connection only.
                            sendChunk(clientProxy, ChunkType.Ack, ChunkFlags.ErrorRejectedByServer, messageId, MessageId.None, routingKey, chunkIndex, totalChunkCount);
                        }
                        else if (!isReplyChunk)
                        {
                            // It's a new Message, find out who should get it and send it there.
                            IReadOnlyList<int> destinationClientIds = routingLookupDelegate.Invoke(routingKey);

                            // Cannot have multiple clients for point-to-point messages
                            if (destinationClientIds.Count != 1)
                            {
                                // Zero destinations and several destinations are both reported to
                                // the sender as ErrorNoDestination.
                                this.logger?.Log(LogLevel.Warning, $"Server {{{this.serverInstanceNumber}}}: Client {{{clientInstanceNumber}/#{clientProxy.ClientId}}}: Cannot route chunk from client, {destinationClientIds.Count} destinations for {messageId.Id}{routingKey}.");
                                sendChunk(clientProxy, ChunkType.Ack, ChunkFlags.ErrorNoDestination, messageId, MessageId.None, routingKey, chunkIndex, totalChunkCount);
                            }
                            else
                            {
                                // The id returned by the lookup may belong to a client that has
                                // already logged out; that case is handled below as no
                                // destination.
                                if (loggedInClients.TryGetValue(destinationClientIds.First(), out ClientProxy? destinationProxy))
                                {
                                    try
                                    {
                                        destinationProxy.NetworkLayer.SendData(receiveBuffer);
                                    }
                                    catch (Exception ex)
                                    {
                                        this.logger?.Log(LogLevel.Warning, $"Server {{{this.serverInstanceNumber}}}: Client {{{clientInstanceNumber}/#{clientProxy.ClientId}}}: Failed forwarding message {messageId.Id}{routingKey} to Client #{destinationProxy.ClientId}: {ex.Message}");
                                        // A forward that fails on one chunk sends an error Ack for
                                        // that chunk index only.
                                        sendChunk(clientProxy, ChunkType.Ack, ChunkFlags.ErrorNoDestination, messageId, MessageId.None, routingKey, chunkIndex, totalChunkCount);
                                    }
                                }
                                else
                                {
                                    // Immediately let the user know there is no destination.
                                    sendChunk(clientProxy, ChunkType.Ack, ChunkFlags.ErrorNoDestination, messageId, MessageId.None, routingKey, chunkIndex, totalChunkCount);
                                }
                            }
                        }
                        else
                        {
                            // We have a reply
                            if (loggedInClients.TryGetValue(inReplyToId.ClientId, out ClientProxy? destinationProxy))
                            {
                                // Replies go straight to the client id inside inReplyToId, without
                                // consulting the routing delegate.
                                try
                                {
                                    destinationProxy.NetworkLayer.SendData(receiveBuffer);
                                }
                                catch (Exception ex)
                                {
                                    this.logger?.Log(LogLevel.Warning, $"Server {{{this.serverInstanceNumber}}}: Client {{{clientInstanceNumber}/#{clientProxy.ClientId}}}: Failed forwarding reply {messageId.Id}{routingKey} to Client #{destinationProxy.ClientId}: {ex.Message}");
                                    sendChunk(clientProxy, ChunkType.Ack, ChunkFlags.ErrorNoDestination, messageId, MessageId.None, routingKey, chunkIndex, totalChunkCount);
                                }
                            }
                            else
                            {
                                // Immediately let the user know there is no destination.
                                sendChunk(clientProxy, ChunkType.Ack, ChunkFlags.ErrorNoDestination, messageId, MessageId.None, routingKey, chunkIndex, totalChunkCount);
                            }
                        }
                    }
                    else
                    {
                        // Unknown chunk types are dropped with no Ack to the sender.
                        this.logger?.Log(LogLevel.Warning, $"Server {{{this.serverInstanceNumber}}}: Client {{{clientInstanceNumber}/#{clientProxy.ClientId}}}: Received unknown chunk type from client, ignoring ({chunkType} : {messageId.Id}{routingKey}).");
                        continue;
                    }
                }
            }
            catch (ControllerDisconnectedException)
            {
                // Dead
            }
            catch (Exception ex)
            {
                // Any other exception ends this client just as a disconnect does, but is also
                // logged as an error.
                this.logger?.Log(LogLevel.Error, $"Server {{{this.serverInstanceNumber}}}: Client {{{clientInstanceNumber}/#{clientProxy.ClientId}}}: Had an unexpected exception that was swallowed while listening: {ex}");
            }

            // Dead
            this.logger?.Log(LogLevel.Statement, $"Server {{{this.serverInstanceNumber}}}: Client {{{clientInstanceNumber}/#{clientProxy.ClientId}}} logged out.");
            // The entry is removed before the disconnect so that other client threads stop routing
            // to this proxy. For a client that never logged in, this removal does nothing.
            loggedInClients.TryRemove(clientProxy.ClientId, out _);
            clientProxy.NetworkLayer.Disconnect();
        }
    }
}
