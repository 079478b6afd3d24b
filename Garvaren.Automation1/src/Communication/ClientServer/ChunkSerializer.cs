using System;
using System.IO;
namespace Garvaren.Automation1.Communication.ClientServer
{
    /// <summary>
    /// Utility to serialize chunks for efficient transmission, and to deserialize chunks from clients
    /// </summary>
    public static class ChunkSerializer
    {
        /// <summary>
        /// 1 version byte + 8 message id + 8 reply id + 4 opcode + 4 subcode + 4 context key + 4
        /// index + 4 count + 2 type + 2 flags = 41. Serialize and TryDeserialize must both keep to
        /// this layout.
        /// </summary>
        public const int ChunkHeaderLength = 41;

        /// <summary>
        /// TryDeserialize rejects any chunk whose first byte differs, so changing this value makes
        /// peers on either side of the change reject each other's chunks.
        /// </summary>
        public const byte ChunkVersionNumber = 1;

        /// <summary>
        /// Calculates how many chunks will be required to transmit the <paramref name="fullData"/> with given <paramref name="chunkDataSize"/>.
        /// This formula always calculates at least 1 chunk.
        /// </summary>
        public static int CalculateTotalChunkCount(int chunkDataSize, byte[] fullData)
        {
            // Example: 10 bytes at size 4 give 2 full chunks plus 1 for the remainder, so 3 in
            // all. Empty data gives 1. A chunkDataSize of zero throws DivideByZeroException.
            int totalChunkCount = fullData.Length / chunkDataSize;
            if (fullData.Length % chunkDataSize != 0)
            {
                // Extra chunk for the remainder
                totalChunkCount++;
            }

            // Always have at least 1 chunk
            totalChunkCount = Math.Max(totalChunkCount, 1);
            return totalChunkCount;
        }

        public static byte[] Serialize(ChunkType chunkType, ChunkFlags chunkFlags, MessageId messageId, MessageId inReplyToId, RoutingKey routingKey, int chunkIndex, int totalChunkCount, byte[] fullData, int chunkDataSize)
        {
            // Example: chunk 2 of 10 bytes at size 4 starts at byte 8 and carries min(4, 2) = 2
            // bytes.
            int fullDataIndex = chunkIndex * chunkDataSize;
            int chunkDataToSend = Math.Min(chunkDataSize, fullData.Length - fullDataIndex);
            // An index past the end of the data makes this negative. Clamping it gives a
            // header-only chunk.
            if (chunkDataToSend < 0)
            {
                chunkDataToSend = 0;
            }

            // Allocate
            byte[] toSend = new byte[ChunkHeaderLength + chunkDataToSend];

            using MemoryStream memoryStream = new(toSend);
            using BinaryWriter writer = new(memoryStream);

            // [Serialization version]
            writer.Write(ChunkVersionNumber);

            // [Client Id / Message Id chunk]
            writer.Write(messageId.Id);

            // [In Reply To Msg Id / Address chunk]
            writer.Write(inReplyToId.Id);

            // [First routing key]
            writer.Write(routingKey.Opcode);

            // [Second routing key]
            writer.Write(routingKey.Subcode);

            // [Context key]
            writer.Write(routingKey.ContextKey);

            // [Chunk Index]
            writer.Write(chunkIndex);

            // [Packets left]
            writer.Write(totalChunkCount);

            // [Packet type]
            writer.Write((short)chunkType);

            // [Packet flags]
            writer.Write((short)chunkFlags);

            // Write the payload to the stream
            if (fullData.Length > 0)
            {
                writer.Write(fullData, fullDataIndex, chunkDataToSend);
            }

            // MemoryStream writes straight into toSend and cannot grow, so the array is exactly
            // filled and is returned as it is.
            return toSend;
        }


        /// <summary>
        /// Every out value is given a default first, so a false return leaves them at None,
        /// Unknown, zero or empty.
        /// </summary>
        public static bool TryDeserialize(byte[] serializedChunk, out ChunkType chunkType, out ChunkFlags chunkFlags, out MessageId messageId, out MessageId inReplyToId, out RoutingKey routingKey, out int chunkIndex, out int totalChunkCount, out ArraySegment<byte> chunkData)
        {
            messageId = MessageId.None;
            inReplyToId = MessageId.None;
            routingKey = RoutingKey.None;

            chunkIndex = 0;
            totalChunkCount = 0;
            chunkType = ChunkType.Unknown;
            chunkFlags = ChunkFlags.None;
            chunkData = default;

            // Checking the 41-byte minimum first means the header reads below never run past the
            // end.
            if (serializedChunk.Length < ChunkHeaderLength)
            {
                return false;
            }

            using MemoryStream memoryStream = new(serializedChunk);
            using BinaryReader reader = new(memoryStream);

            // [Serialization version]
            byte version = reader.ReadByte();
            if (version != ChunkVersionNumber)
            {
                return false;
            }

            // [Client Id / Message Id chunk]
            messageId = new MessageId(reader.ReadInt64());

            // [In Reply To Msg Id / Address chunk]
            inReplyToId = new MessageId(reader.ReadInt64());

            // [Opcode]
            // [Subcode]
            // [Context Key]
            routingKey = new RoutingKey(reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32());

            // [Chunk Index]
            chunkIndex = reader.ReadInt32();

            // [Packets left]
            totalChunkCount = reader.ReadInt32();

            // [Packet Type]
            chunkType = (ChunkType)reader.ReadInt16();

            // [Packet Flags]
            chunkFlags = (ChunkFlags)reader.ReadInt16();

            // [The rest is the payload, if any]
            chunkData = new ArraySegment<byte>(serializedChunk, ChunkHeaderLength, serializedChunk.Length - ChunkHeaderLength);

            // chunkData is a view into serializedChunk, not a copy. The enum casts accept
            // undefined values unchanged.
            return true;
        }
    }
}
