using System;

namespace Garvaren.Automation1.Communication.ClientServer
{
    /// <summary>
    /// An identifier that uniquely identifies a message (across all clients).
    /// </summary>
    public struct MessageId : IEquatable<MessageId>
    {
        public MessageId(int clientId, int messageNumber)
        {
            this.ClientId = clientId;
            this.MessageNumber = messageNumber;
        }

        public MessageId(long id)
        {
            // This is the inverse of Id. The high 32 bits become the client and the low 32 bits
            // become the message number, so any long round-trips unchanged.
            this.ClientId = (int)(id >> 32);
            this.MessageNumber = (int)id;
        }

        /// <summary>
        /// No message id.
        /// </summary>
        public static MessageId None
        {
            get
            {
                // Client 0, message 0 (Id 0), so a real MessageId(0, 0) is indistinguishable from
                // None.
                var value = new MessageId();
                return value;
            }
        }

        /// <summary>
        /// An id that uniquely identifies a message globally.
        /// </summary>
        public long Id
        {
            get
            {
                // The uint cast stops a negative message number from sign-extending into the
                // client half. For example, client 1 with message -1 gives 0x00000001FFFFFFFF, not
                // -1.
                long id = (long)this.ClientId << 32 | (uint)this.MessageNumber;
                return id;
            }
        }

        /// <summary>
        /// The id of the client that sent the message.
        /// </summary>
        public int ClientId { get; }

        /// <summary>
        /// The message number.
        /// </summary>
        public int MessageNumber { get; }

        public override int GetHashCode()
        {
            // Overflow must wrap rather than throw.
            unchecked
            {
                var hc = 17;
                hc = (hc * 29) + this.ClientId.GetHashCode();
                hc = (hc * 29) + this.MessageNumber.GetHashCode();
                return hc;
            }
        }

        public override bool Equals(object obj)
        {
            if (!(obj is MessageId)) return false;
            return this.Equals((MessageId)obj);
        }

        public bool Equals(MessageId other)
        {
            // Packing into Id keeps both fields intact, so this equals comparing ClientId and
            // MessageNumber.
            return this.Id == other.Id;
        }

        public static bool operator ==(MessageId left, MessageId right) => left.Equals(right);
        public static bool operator !=(MessageId left, MessageId right) => !left.Equals(right);
    }
}
