/*
 * Client side of a chunked message protocol. LogIn runs a handshake over a network layer, builds
 * the client and starts one long-running receive loop. SendMessage splits a message into chunks,
 * sends each one and blocks until an ack with the matching ChunkId arrives, then waits for a reply
 * keyed by its MessageId; broadcasts go out as one unacked chunk. The receive loop is the only
 * code that completes these ack and reply promises; it also reassembles and acks incoming chunks
 * and hands finished messages and broadcasts to ProcessIncomingMessageHandler on worker tasks. All
 * senders draw message numbers from one shared counter, and when the loop ends it disconnects the
 * network layer.
 */
namespace Garvaren.Automation1.Communication.ClientServer
{
    using System;

    public sealed class Client
    {
        /// <summary>
        /// Pending per-chunk ack waits, keyed by the ack's ChunkId (message id, Ack type, chunk
        /// index). sendMessageCore adds an entry before each send, and the receive loop completes
        /// it with the ack's flags. It is concurrent because caller threads and worker tasks add
        /// and remove entries while the receive thread reads them; 4 and 100 are the concurrency
        /// level and initial capacity.
        /// </summary>
        private readonly System.Collections.Concurrent.ConcurrentDictionary<ChunkId, System.Threading.Tasks.TaskCompletionSource<ChunkFlags>> chunkAcksPromises = new System.Collections.Concurrent.ConcurrentDictionary<ChunkId, System.Threading.Tasks.TaskCompletionSource<ChunkFlags>>(4, 100);
        /// <summary>
        /// Largest payload in bytes per chunk. It is used both to count a message's chunks and when
        /// serializing each chunk.
        /// </summary>
        private readonly int chunkDataSize;
        /// <summary>
        /// Used for two waits: how long a sent chunk waits for its ack, and how long an incomplete
        /// incoming message may go without a new chunk before the receive loop drops it.
        /// </summary>
        private readonly System.TimeSpan chunkAckTimeout;
        private readonly int clientInstanceNumber;
        /// <summary>
        /// SendMessage calls waiting for a reply, keyed by the outgoing MessageId. The receive loop
        /// completes the entry whose key equals a complete incoming message's in-reply-to id.
        /// </summary>
        private readonly System.Collections.Concurrent.ConcurrentDictionary<MessageId, System.Threading.Tasks.TaskCompletionSource<Message>> replyPromises = new System.Collections.Concurrent.ConcurrentDictionary<MessageId, System.Threading.Tasks.TaskCompletionSource<Message>>(4, 100);
        private readonly INetworkLayer networkLayer;
        private readonly ILogger logger;
        /// <summary>
        /// Shared source of message numbers, advanced only through Interlocked.Increment because
        /// callers, BroadcastMessage and reply tasks use it from different threads. The first id
        /// uses number 1.
        /// </summary>
        private int messageNumberCounter = 0;
        /// <summary>
        /// The receive loop task, set once by launchIncomingChunkThread; Wait blocks on it.
        /// </summary>
        private System.Threading.Tasks.Task incomingChunkThreadFuture;

        /// <summary>
        /// Private, so instances come only from LogIn after the handshake. Only networkLayer is
        /// null-checked; logger may be null, and every log call guards it with ?.
        /// </summary>
        private Client(INetworkLayer networkLayer, int clientInstanceNumber, int clientId, int chunkDataSize, System.TimeSpan chunkAckTimeout, System.Version serverVersion, ILogger logger)
        {
            this.networkLayer = networkLayer ?? throw new System.ArgumentNullException("networkLayer");
            this.clientInstanceNumber = clientInstanceNumber;
            this.ClientId = clientId;
            this.chunkDataSize = chunkDataSize;
            this.chunkAckTimeout = chunkAckTimeout;
            this.ServerVersion = serverVersion;
            this.logger = logger;
        }

        public int ClientId { get; }

        public System.Version ServerVersion { get; }

        /// <summary>
        /// Reflects only the network layer's connection state, which sends check before going out.
        /// </summary>
        public bool IsLoggedIn => networkLayer.IsConnected;

        /// <summary>
        /// True when the layer is a TlsNetworkLayer or a type derived from it.
        /// </summary>
        public bool IsCommunicationEncrypted => networkLayer is TlsNetworkLayer;

        /// <summary>
        /// Called with the message and its id for each incoming broadcast and each complete
        /// non-reply message. For messages the returned value is sent back as the reply; for
        /// broadcasts it is ignored. It is read at each use, so a later change affects messages
        /// received afterwards; when it is null, message chunks are still acked but the message is
        /// dropped.
        /// </summary>
        public System.Func<Message, MessageId, Message> ProcessIncomingMessageHandler { get; set; }

        /// <summary>
        /// The handshake supplies the client id, both instance numbers and the server's
        /// VersionNumber. The handler is set in the object initializer before
        /// launchIncomingChunkThread runs, so the receive loop sees it from the first chunk.
        /// </summary>
        public static Client LogIn(System.Func<Message, MessageId, Message> processIncomingMessageHandler, INetworkLayer networkLayer, string userName, string password, int chunkDataSize, System.TimeSpan chunkAckTimeout, ILogger logger)
        {
            if (networkLayer == null)
            {
                throw new System.ArgumentNullException("networkLayer");
            }

            var handshaker = new Handshake.Handshaker();
            handshaker.DoClientHandshake(networkLayer, userName, password, out var clientId, out var clientInstanceNumber, out var serverInstanceNumber, out var serverVersion);

            logger?.Log(LogLevel.Statement, string.Format("Client {{{0}/#{1}}}: Logged in to server {{{2}}} running version {3}.{4}.{5}.{6}.", clientInstanceNumber, clientId, serverInstanceNumber, serverVersion.Major, serverVersion.Minor, serverVersion.Patch, serverVersion.Build));

            // Maps Patch to System.Version's build and Build to its revision, because the
            // four-argument constructor takes major, minor, build, revision.
            var version = new System.Version(serverVersion.Major, serverVersion.Minor, serverVersion.Patch, serverVersion.Build);
            var result = new Client(networkLayer, clientInstanceNumber, clientId, chunkDataSize, chunkAckTimeout, version, logger)
            {
                ProcessIncomingMessageHandler = processIncomingMessageHandler
            };
            result.launchIncomingChunkThread();

            return result;
        }

        /// <summary>
        /// Blocks the caller until the receive loop returns, which happens only after it leaves its
        /// loop through an exception such as a disconnect.
        /// </summary>
        public void Wait()
        {
            incomingChunkThreadFuture.Wait();
        }

        /// <summary>
        /// Only disconnects the layer; pending ack and reply waits are not completed here and run
        /// until their own timeouts or cancellation.
        /// </summary>
        public void LogOut()
        {
            networkLayer.Disconnect();
        }

        public void Dispose()
        {
            LogOut();
        }

        /// <summary>
        /// Sends the whole payload as a single Broadcast chunk (index 0 of 1, with the data length
        /// as chunk size) and returns without waiting for an ack or reply. The id still takes a
        /// number from the shared counter.
        /// </summary>
        public void BroadcastMessage(Message message)
        {
            if (!IsLoggedIn)
            {
                throw ExceptionResolver.DisconnectedException_ClientServer_NoLongerConnected();
            }

            var messageId = new MessageId(ClientId, System.Threading.Interlocked.Increment(ref messageNumberCounter));
            var data = ChunkSerializer.Serialize(ChunkType.Broadcast, ChunkFlags.None, messageId, MessageId.None, message.RoutingKey, 0, 1, message.Data, message.Data.Length);
            networkLayer.SendData(data);
        }

        /// <summary>
        /// The reply promise is registered before the first chunk goes out, so a fast reply is not
        /// missed. The finally removes it on every path, so a late reply is only logged as
        /// unexpected. Throws on ack errors from sendMessageCore and on reply timeout, and throws
        /// OperationCanceledException if the token is cancelled during either wait.
        /// </summary>
        public Message SendMessage(Message message, System.Action<double> sendProgress, System.TimeSpan replyTimeout, System.Threading.CancellationToken cancellationToken)
        {
            var messageId = new MessageId(ClientId, System.Threading.Interlocked.Increment(ref messageNumberCounter));

            var replyPromise = new System.Threading.Tasks.TaskCompletionSource<Message>();
            replyPromises.TryAdd(messageId, replyPromise);

            try
            {
                sendMessageCore(messageId, MessageId.None, message, sendProgress, cancellationToken);

                var reply = replyPromise.Task;
                // A replyTimeout of -1 ms waits without limit; the int cast drops fractional
                // milliseconds.
                var completedInTime = reply.Wait((int)replyTimeout.TotalMilliseconds, cancellationToken);

                if (!completedInTime)
                {
                    throw ExceptionResolver.CommunicationException_ClientServer_MessageReplyTimedOut(string.Format("{0}{1}", messageId.Id, message.RoutingKey));
                }

                return reply.Result;
            }
            finally
            {
                replyPromises.TryRemove(messageId, out var _);
            }
        }

        /// <summary>
        /// Sends one chunk at a time and blocks on its ack before the next, so at most one chunk of
        /// a message is in flight. Ack flags are checked in this order: no destination, rejected by
        /// server, rejected by destination, then any other error bit. The first match throws and
        /// stops the remaining chunks. It serves SendMessage and, with a real inReplyToId, replies
        /// sent from worker tasks.
        /// </summary>
        private void sendMessageCore(MessageId messageId, MessageId inReplyToId, Message message, System.Action<double> sendProgress, System.Threading.CancellationToken cancellationToken)
        {
            if (!IsLoggedIn)
            {
                throw ExceptionResolver.DisconnectedException_ClientServer_NoLongerConnected();
            }

            var chunkCount = ChunkSerializer.CalculateTotalChunkCount(chunkDataSize, message.Data);

            foreach (var chunkIndex in System.Linq.Enumerable.Range(0, chunkCount))
            {
                // Matches the key the receive loop builds from an incoming ack: same message id
                // and chunk index, with type Ack.
                var chunkAckId = new ChunkId(messageId, ChunkType.Ack, chunkIndex);
                var chunkAckPromise = new System.Threading.Tasks.TaskCompletionSource<ChunkFlags>();
                // Registered before sending, so an ack that arrives before Wait starts still
                // completes this promise.
                chunkAcksPromises.TryAdd(chunkAckId, chunkAckPromise);

                try
                {
                    sendChunk(ChunkType.Message, ChunkFlags.None, messageId, inReplyToId, message.RoutingKey, chunkIndex, chunkCount, message.Data);

                    var chunkAck = chunkAckPromise.Task;
                    bool completedInTime = chunkAck.Wait((int)chunkAckTimeout.TotalMilliseconds, cancellationToken);

                    if (!completedInTime)
                    {
                        throw ExceptionResolver.CommunicationException_ClientServer_MessageAckTimedOut(string.Format("{0}{1} (chunk {2}, reply {3})", messageId.Id, message.RoutingKey, chunkIndex, inReplyToId.Id));
                    }

                    var ackChunkFlags = chunkAck.Result;
                    if ((ackChunkFlags & ChunkFlags.ErrorNoDestination) == ChunkFlags.ErrorNoDestination)
                    {
                        throw ExceptionResolver.CommunicationException_ClientServer_MessageNoDestination(string.Format("{0}", message.RoutingKey));
                    }

                    if ((ackChunkFlags & ChunkFlags.ErrorRejectedByServer) == ChunkFlags.ErrorRejectedByServer)
                    {
                        throw ExceptionResolver.InternalErrorException_ClientServer_MessageRejectedByServer(string.Format("{0}{1} (chunk {2}, reply {3})", messageId.Id, message.RoutingKey, chunkIndex, inReplyToId.Id));
                    }

                    if ((ackChunkFlags & ChunkFlags.ErrorRejectedByDestination) == ChunkFlags.ErrorRejectedByDestination)
                    {
                        throw ExceptionResolver.InternalErrorException_ClientServer_MessageRejectedByDestination(string.Format("{0}{1} (chunk {2}, reply {3})", messageId.Id, message.RoutingKey, chunkIndex, inReplyToId.Id));
                    }

                    // Catches any error bit not handled by the three checks above; the flags are
                    // passed on as a short.
                    if ((ackChunkFlags & ChunkFlags.Error) != 0)
                    {
                        throw ExceptionResolver.CommunicationException_ClientServer_MessageUnknownError((short)ackChunkFlags);
                    }
                }
                finally
                {
                    // Removed after success or failure, so a late ack for this chunk is logged as
                    // unexpected instead of completing a stale promise.
                    chunkAcksPromises.TryRemove(chunkAckId, out var _);
                }

                // Reports the share of chunks done before this one: with 4 chunks the calls pass
                // 0, 0.25, 0.5 and 0.75.
                sendProgress?.Invoke((double)chunkIndex / chunkCount);
            }
        }

        /// <summary>
        /// Passes the full payload, the chunk index and chunkDataSize to ChunkSerializer.Serialize
        /// and sends the result. The receive loop also sends acks through here, with an empty
        /// payload.
        /// </summary>
        private void sendChunk(ChunkType chunkType, ChunkFlags chunkFlags, MessageId messageId, MessageId inReplyToId, RoutingKey routingKey, int chunkIndex, int totalChunkCount, byte[] fullData)
        {
            var data = ChunkSerializer.Serialize(chunkType, chunkFlags, messageId, inReplyToId, routingKey, chunkIndex, totalChunkCount, fullData, chunkDataSize);
            networkLayer.SendData(data);
        }

        private void launchIncomingChunkThread()
        {
            // LongRunning because the loop blocks on ReceiveData for the client's whole lifetime.
            incomingChunkThreadFuture = System.Threading.Tasks.Task.Factory.StartNew(() => incomingChunkThread(), System.Threading.Tasks.TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// The only reader of networkLayer.ReceiveData. packets is touched only on this thread, so
        /// it is a plain Dictionary. Handler calls run on separate tasks because a reply goes
        /// through sendMessageCore, which blocks until acks arrive, and only this loop completes
        /// ack promises; run inline, that wait could never be satisfied.
        /// </summary>
        private void incomingChunkThread()
        {
            try
            {
                var processMessageThreads = new System.Collections.Generic.List<System.Threading.Tasks.Task>();
                var packets = new System.Collections.Generic.Dictionary<MessageId, PartialMessage>(); // Packets that are partially received.

                while (true)
                {
                    var chunkData = networkLayer.ReceiveData();
                    // Malformed data is logged and skipped, and the cleanup steps below run only
                    // after a well-formed chunk.
                    if (!ChunkSerializer.TryDeserialize(chunkData, out var chunkType, out var chunkFlags, out var messageId, out var inReplyToId, out var routingKey, out var chunkIndex, out var totalChunkCount, out var chunkData2))
                    {
                        logger?.Log(LogLevel.Warning, string.Format("Client {{{0}/#{1}}}: Received malformed chunk, ignoring.", clientInstanceNumber, ClientId));
                    }
                    else
                    {
                        var chunkId = new ChunkId(messageId, chunkType, chunkIndex);

                        // A message with no in-reply-to id is a new request for the handler;
                        // otherwise it answers one of this client's SendMessage calls.
                        var noReply = (inReplyToId == MessageId.None);

                        if (chunkType == ChunkType.Ack)
                        {
                            if (chunkAcksPromises.TryGetValue(chunkId, out var ackPromise))
                            {
                                // Unblocks the sender waiting in sendMessageCore and hands it the
                                // ack's flags.
                                ackPromise.SetResult(chunkFlags);
                            }
                            else
                            {
                                logger?.Log(LogLevel.Statement, string.Format("Client {{{0}/#{1}}}: Got unexpected ack, ignoring ({2}{3}).", clientInstanceNumber, ClientId, messageId.Id, routingKey));
                            }
                        }
                        else if (chunkType == ChunkType.Broadcast)
                        {
                            // A broadcast is built from this one chunk alone, with no ack and no
                            // reassembly, which matches how BroadcastMessage sends it.
                            if (ProcessIncomingMessageHandler != null)
                            {
                                var incomingMessage = new Message(routingKey, System.Linq.Enumerable.ToArray(chunkData2));

                                Action processMessageTask = () =>
                                {
                                    try
                                    {
                                        ProcessIncomingMessageHandler(incomingMessage, messageId);
                                    }
                                    catch (Exception ex)
                                    {
                                        // The wrapper adds the message id and routing key. It
                                        // surfaces only when the cleanup below observes the
                                        // finished task and logs it.
                                        throw new Exception(string.Format("Processing {0}{1}: {2}", messageId.Id, incomingMessage.RoutingKey, ex), ex);
                                    }
                                };

                                processMessageThreads.Add(System.Threading.Tasks.Task.Factory.StartNew(processMessageTask));
                            }
                        }
                        else if (chunkType == ChunkType.Message)
                        {
                            // The first chunk seen for a message creates its reassembly state from
                            // the routing key and total count that chunk carries.
                            if (!packets.TryGetValue(messageId, out var partialPacket))
                            {
                                partialPacket = new PartialMessage(routingKey, totalChunkCount);
                                packets.Add(messageId, partialPacket);
                            }

                            var addedChunkSuccessfully = partialPacket.TryAddChunkData(chunkId, chunkData2);
                            if (!addedChunkSuccessfully)
                            {
                                //If there was already data for this chunk, send an error.
                                sendChunk(ChunkType.Ack, ChunkFlags.ErrorRejectedByDestination, messageId, MessageId.None, routingKey, chunkIndex, totalChunkCount, System.Array.Empty<byte>());
                                // The whole partial message is dropped, so later chunks with the
                                // same id start a fresh reassembly.
                                packets.Remove(messageId);
                            }
                            else
                            {
                                //Normal path, send an ack.
                                sendChunk(ChunkType.Ack, ChunkFlags.None, messageId, MessageId.None, routingKey, chunkIndex, totalChunkCount, System.Array.Empty<byte>());

                                // The ack for the last chunk goes out before the message is
                                // dispatched, so the sender is not held up by handler work.
                                if (partialPacket.HasAllChunks)
                                {
                                    // Removed before dispatch, so a repeated chunk with the same
                                    // id starts over instead of reaching a finished entry.
                                    packets.Remove(messageId);

                                    var incomingMessage = partialPacket.ToMessage();
                                    if (noReply)
                                    {
                                        if (ProcessIncomingMessageHandler != null)
                                        {
                                            Action processMessageTask = () =>
                                            {
                                                try
                                                {
                                                    // The reply id is drawn inside the task from the
                                                    // shared counter, and the reply is tagged with the
                                                    // incoming messageId as its in-reply-to id.
                                                    var replyMessageId = new MessageId(ClientId, System.Threading.Interlocked.Increment(ref messageNumberCounter));
                                                    var reply = ProcessIncomingMessageHandler(incomingMessage, messageId);
                                                    // No progress callback and no cancellation; the task
                                                    // blocks on each ack for up to chunkAckTimeout.
                                                    sendMessageCore(replyMessageId, messageId, reply, null, System.Threading.CancellationToken.None);
                                                }
                                                catch (Exception ex)
                                                {
                                                    throw new Exception(string.Format("Processing {0}{1}: {2}", messageId.Id, incomingMessage.RoutingKey, ex), ex);
                                                }
                                            };
                                            processMessageThreads.Add(System.Threading.Tasks.Task.Factory.StartNew(processMessageTask));
                                        }
                                    }
                                    else
                                    {
                                        // A reply whose SendMessage already timed out or was
                                        // cancelled has no entry and is only logged.
                                        if (replyPromises.TryGetValue(inReplyToId, out var replyPromise))
                                        {
                                            replyPromise.SetResult(incomingMessage);
                                        }
                                        else
                                        {
                                            logger?.Log(LogLevel.Statement, string.Format("Client {{{0}/#{1}}}: Got unexpected reply, ignoring ({2}{3}).", clientInstanceNumber, ClientId, messageId.Id, routingKey));
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            logger?.Log(LogLevel.Warning, string.Format("Client {{{0}/#{1}}}: Received unknown chunk type, ignoring ({2} : {3}{4}).", clientInstanceNumber, ClientId, chunkType, messageId.Id, routingKey));
                        }

                        //Clean up done process message threads.
                        var completedProcessMessageThreads = System.Linq.Enumerable.ToArray(processMessageThreads);
                        // Finished tasks are observed with Wait, so handler exceptions are logged
                        // here instead of staying unobserved. Tasks still running stay for a later
                        // pass. The list is copied first because the loop removes from it.
                        foreach (var processMessageThread in completedProcessMessageThreads)
                        {
                            if (processMessageThread.IsCompleted)
                            {
                                processMessageThreads.Remove(processMessageThread);
                                try
                                {
                                    processMessageThread.Wait();
                                }
                                catch (Exception ex)
                                {
                                    logger?.Log(LogLevel.Warning, string.Format("Client {{{0}/#{1}}}: Process message thread had unexpected exception that was swallowed: {2}", clientInstanceNumber, ClientId, ex));
                                }
                            }
                        }

                        //Clean up incomplete partial messages.
                        var userMessageCopy = System.Linq.Enumerable.ToArray(packets);
                        // A message with no new chunk for longer than chunkAckTimeout is dropped;
                        // the ack wait uses the same timeout.
                        foreach (var userMessageItem in userMessageCopy)
                        {
                            if (userMessageItem.Value.TimeSinceLastChunk > chunkAckTimeout)
                            {
                                packets.Remove(userMessageItem.Key);
                                logger?.Log(LogLevel.Statement, string.Format("Client {{{0}/#{1}}}: Cleaned up incomplete partial message ({2}{3}).", clientInstanceNumber, ClientId, userMessageItem.Key.Id, userMessageItem.Value.RoutingKey));
                            }
                        }
                    }

                }
            }
            catch (ControllerDisconnectedException)
            {
            }
            catch (Exception ex)
            {
                logger?.Log(LogLevel.Error, string.Format("Had an unexpected exception that was swallowed while listening: {0}", ex));
            }

            // Runs after both the silent disconnect exit and a logged exception, so the layer is
            // disconnected whenever the loop stops.
            LogOut();
        }
    }
}
