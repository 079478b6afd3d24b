using System.Diagnostics;

namespace Garvaren.Automation1.Communication.ClientServer
{
    /// <summary>
    /// A complete message, with a specified address.
    /// </summary>
    [DebuggerDisplay("{" + nameof(RoutingKey) + "}")]
    public sealed class Message
    {
        /// <summary>
        /// The routing key for the message.
        /// This is used both for the purposes of dispatching, and application-level processing.
        /// </summary>
        public RoutingKey RoutingKey { get; }

        /// <summary>
        /// The data associated with the message.
        /// May be empty.
        /// </summary>
        public byte[] Data { get; }

        /// <summary>
        /// Data is stored as given, not copied. PartialMessage.ToMessage passes a fresh array;
        /// other callers share theirs.
        /// </summary>
        public Message(RoutingKey routingKey, byte[] data)
        {
            RoutingKey = routingKey;
            this.Data = data;
        }
    }
}
