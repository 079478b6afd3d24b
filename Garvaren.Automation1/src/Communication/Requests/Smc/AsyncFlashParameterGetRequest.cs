/*
 * Encodes a query for one flash parameter on one node as a twelve-byte payload routed with opcode
 * 3 and subcode 124, and decodes it again on the receiving side. ToMessage writes the version tag,
 * NodeNumber and FlashParameterId as little-endian 32-bit values in that order. CreateFrom reads
 * them back in the same order after checking the routing codes and the tag. The reply, which
 * carries the parameter value, is decoded by AsyncFlashParameterGetResponse.CreateFrom through
 * either CreateResponse overload.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// Represents a request to get the value of a drive flash parameter ASYNCHRONOUSLY.
    /// </summary>
    public sealed class AsyncFlashParameterGetRequest : IRequest<AsyncFlashParameterGetResponse>, IRequest
    {
        internal static readonly int RequestVersion = 400722770;

        /// <summary>
        /// Lets CreateFrom start from an empty object and set both fields through their internal
        /// setters.
        /// </summary>
        private AsyncFlashParameterGetRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncFlashParameterGetRequest"/> class.
        /// </summary>
        /// <param name="nodeNumber">Node number.</param>
        /// <param name="flashParameterId">Flash parameter identifier.</param>
        public AsyncFlashParameterGetRequest(uint nodeNumber, uint flashParameterId)
        {
            this.NodeNumber = nodeNumber;
            this.FlashParameterId = flashParameterId;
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
        /// Any failure throws, so no partly filled instance is returned. A payload that is too
        /// short ends in an EndOfStreamException from the reader, and a wrong tag ends in a version
        /// mismatch.
        /// </summary>
        internal static AsyncFlashParameterGetRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 124)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AsyncFlashParameterGetRequest object_out = new AsyncFlashParameterGetRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                object_out.NodeNumber = reader.ReadUInt32();
                // The two fields share a type, so swapping their order here or in ToMessage would
                // still pass the length check but mix up the node and the parameter id.
                object_out.FlashParameterId = reader.ReadUInt32();
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return object_out;
        }

        AsyncFlashParameterGetResponse IRequest<AsyncFlashParameterGetResponse>.CreateResponse(Message message)
        {
            return AsyncFlashParameterGetResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return AsyncFlashParameterGetResponse.CreateFrom(message);
        }

        /// <summary>
        /// Layout for node 2, parameter 7: bytes 0–3 hold the version tag, 4–7 the value 2 and 8–11
        /// the value 7, twelve bytes in all, matching getMessageDataSize.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            byte[] messageData = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.NodeNumber);
                writer.Write(this.FlashParameterId);
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 124, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            // Version tag plus two UInt32 fields: 4 + 4 + 4 = 12 bytes.
            return (4 + 4) + 4;
        }
    }
}
