/*
 * An immutable key that names one chunk by its message, chunk type and index, with value equality
 * so ids can be compared with == and != or used as hash keys.
 */
using System;

namespace Garvaren.Automation1.Communication.ClientServer
{
    public struct ChunkId
        : IEquatable<ChunkId>
    {
        public ChunkId(MessageId messageId, ChunkType chunkType, int chunkIndex)
        {
            MessageId = messageId;
            ChunkType = chunkType;
            ChunkIndex = chunkIndex;
        }

        /// <summary>
        /// Returns default(ChunkId), so any id built from three default parts compares equal to
        /// None.
        /// </summary>
        public static ChunkId None
        {
            get { return default(ChunkId); }
        }

        public MessageId MessageId
        {
            get;
        }

        public ChunkType ChunkType
        {
            get;
        }

        public int ChunkIndex
        {
            get;
        }

        public override int GetHashCode()
        {
            // Folds the three field hashes by multiplying by 29 and adding; unchecked covers only
            // the constant 17 * 29, not the later arithmetic.
            return (((unchecked(17 * 29) + MessageId.GetHashCode()) * 29
                    + ChunkType.GetHashCode()) * 29
                    + ChunkIndex.GetHashCode());
        }

        public override bool Equals(object obj)
        {
            // Null or any object that is not a boxed ChunkId returns false.
            if (!(obj is ChunkId))
            {
                return false;
            }

            return Equals((ChunkId)obj);
        }

        public bool Equals(ChunkId other)
        {
            // Compares the same three fields that GetHashCode combines, so equal ids always hash
            // alike.
            return MessageId == other.MessageId
                && ChunkType == other.ChunkType
                && ChunkIndex == other.ChunkIndex;
        }

        public static bool operator ==(ChunkId left, ChunkId right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(ChunkId left, ChunkId right)
        {
            return !left.Equals(right);
        }
    }
}
