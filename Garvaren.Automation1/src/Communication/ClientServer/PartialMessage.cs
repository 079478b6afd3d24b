using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Garvaren.Automation1.Communication.ClientServer
{
    /// <summary>
    /// A message being assembled from chunks.
    /// This may also be used to build internal multi-chunk requests.
    /// </summary>
    [DebuggerDisplay("Partial {" + nameof(RoutingKey) + "} : {" + nameof(NextExpectedChunkIndex) + "} / {" + nameof(TotalChunkCount) + "}")]
    public sealed class PartialMessage
    {
        /// <summary>
        /// The routing key of the eventual message.
        /// </summary>
        public RoutingKey RoutingKey { get; }

        /// <summary>
        /// How many total chunks this message will require to send.
        /// </summary>
        public int TotalChunkCount { get; }

        /// <summary>
        /// How many chunks have been received so far.
        /// </summary>
        public int NextExpectedChunkIndex => chunksData.Count;

        /// <summary>
        /// Returns true if this partial message is ready to be converted into a <see cref="Message"/>.
        /// If this value returns true, calling <see cref="ToMessage"/> is safe
        /// </summary>
        public bool HasAllChunks => chunksData.Count == this.TotalChunkCount;

        /// <summary>
        /// Returns the time since the last chunk was added.
        /// Used for timing out partial messages.
        /// </summary>
        public TimeSpan TimeSinceLastChunk => updateTimer.Elapsed;

        // List of received chunk payloads
        private readonly List<ArraySegment<byte>> chunksData;

        // Used to track how much memory will be needed to combine all the chunk payloads
        private int messageDataLength = 0;

        // Used to detect message timeout conditions.
        private readonly Stopwatch updateTimer = Stopwatch.StartNew();

        /// <summary>
        /// Constructs a new in-progress message.
        /// The eventual <see cref="Message"/> will be identified by the specified <paramref name="routingKey"/>.
        /// </summary>
        public PartialMessage(RoutingKey routingKey, int totalChunkCount)
        {
            RoutingKey = routingKey;
            TotalChunkCount = totalChunkCount;

            // Capacity comes from totalChunkCount, so a negative count throws here. With zero,
            // HasAllChunks is true at once and ToMessage returns empty data.
            chunksData = new List<ArraySegment<byte>>(TotalChunkCount);
        }

        /// <summary>
        /// Tries to add chunk payload data to this partial message.
        /// </summary>
        /// <returns>
        /// True if the chunk was accepted (i.e., it was the next chunk expected).
        /// False if the chunk was rejected for any reason (out-of-order, duplicate, etc).
        /// </returns>
        public bool TryAddChunkData(ChunkId chunkId, ArraySegment<byte> chunkData)
        {
            // If this isn't the chunk we're expecting, reject it
            if (chunkId.ChunkIndex != NextExpectedChunkIndex)
            {
                // The expected index equals the number of chunks stored, so chunks must arrive as
                // 0, 1, 2 and so on. Repeats and gaps are refused without changing any state.
                return false;
            }

            // This running total sizes the buffer in ToMessage, so no second pass over the chunks
            // is needed.
            messageDataLength += chunkData.Count;
            // The segment is kept, not copied, so its array must stay unchanged until ToMessage.
            this.chunksData.Add(chunkData);

            // Only accepted chunks restart the timer, so refused chunks do not keep a stale
            // message alive.
            updateTimer.Restart();
            return true;
        }

        /// <summary>
        /// Returns a complete <see cref="Message"/> from this partial message.
        /// It is only valid to call this method if <see cref="HasAllChunks"/> returns true.
        /// </summary>
        public Message ToMessage()
        {
            if (!this.HasAllChunks)
            {
                throw ExceptionResolver.InternalErrorException_ClientServer_IncompletePartialMessage(RoutingKey.ToString());
            }

            // Join all the chunks together
            byte[] fullMessage = new byte[messageDataLength];
            int writeIndex = 0;
            foreach (ArraySegment<byte> chunkData in chunksData)
            {
                // Example: payloads of 3 and 2 bytes give a 5-byte array, with the second payload
                // copied at index 3.
                Buffer.BlockCopy(chunkData.Array!, chunkData.Offset, fullMessage, writeIndex, chunkData.Count);
                writeIndex += chunkData.Count;
            }

            return new Message(RoutingKey, fullMessage);
        }
    }
}
