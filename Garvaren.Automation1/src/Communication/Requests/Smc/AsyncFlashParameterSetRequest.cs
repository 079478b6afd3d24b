/*
 * Packs a node number, a flash parameter id and a new value into a twenty-byte payload routed with
 * opcode 3 and subcode 125, and unpacks it on receipt. ToMessage writes the version tag, the two
 * UInt32 fields and the double in that fixed order. CreateFrom checks the null message, opcode,
 * subcode and tag before reading the same fields in the same order, then requires the buffer to be
 * fully consumed. Replies are decoded through AsyncFlashParameterSetResponse.CreateFrom, which
 * expects only the matching tag.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// Represents a request to set the value of a drive flash parameter ASYNCHRONOUSLY.
    /// </summary>
    public sealed class AsyncFlashParameterSetRequest : IRequest<AsyncFlashParameterSetResponse>, IRequest
    {
        internal static readonly int RequestVersion = 1444679901;

        /// <summary>
        /// Only CreateFrom calls this, filling the three properties through their internal setters
        /// after it has checked the routing.
        /// </summary>
        private AsyncFlashParameterSetRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncFlashParameterSetRequest"/> class.
        /// </summary>
        /// <param name="nodeNumber">Node number.</param>
        /// <param name="flashParameterId">Flash parameter identifier.</param>
        /// <param name="flashParameterValue">Flash parameter value.</param>
        public AsyncFlashParameterSetRequest(uint nodeNumber, uint flashParameterId, double flashParameterValue)
        {
            this.NodeNumber = nodeNumber;
            this.FlashParameterId = flashParameterId;
            this.FlashParameterValue = flashParameterValue;
        }

        /// <summary>
        /// Gets the node number.
        /// </summary>
        public uint NodeNumber { get; internal set; }

        /// <summary>
        /// Gets the flash parameter identifier.
        /// </summary>
        public uint FlashParameterId { get; internal set; }

        /// <summary>
        /// Gets the flash parameter value.
        /// </summary>
        public double FlashParameterValue { get; internal set; }

        internal static AsyncFlashParameterSetRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 125)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AsyncFlashParameterSetRequest object_out = new AsyncFlashParameterSetRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                object_out.NodeNumber = reader.ReadUInt32();
                object_out.FlashParameterId = reader.ReadUInt32();
                // The double comes last, so a payload cut short anywhere inside its eight bytes
                // fails in ReadDouble rather than at the position check.
                object_out.FlashParameterValue = reader.ReadDouble();
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return object_out;
        }

        /// <summary>
        /// The set reply carries no value, so the decoded response only confirms that the routing
        /// and version matched.
        /// </summary>
        AsyncFlashParameterSetResponse IRequest<AsyncFlashParameterSetResponse>.CreateResponse(Message message)
        {
            return AsyncFlashParameterSetResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return AsyncFlashParameterSetResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            byte[] messageData = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.NodeNumber);
                writer.Write(this.FlashParameterId);
                // Example for node 1, parameter 5, value 2.5: the tag goes at bytes 0–3, 1 at 4–7,
                // 5 at 8–11 and the little-endian double 2.5 at 12–19, leaving Position at 20.
                writer.Write(this.FlashParameterValue);
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 125, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            // 4 (tag) + 4 (node) + 4 (id) + 8 (double) = 20 bytes; keep this in step with the
            // writes in ToMessage.
            return ((4 + 4) + 4) + 8;
        }
    }
}
