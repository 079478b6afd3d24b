/*
 * Carries a node number for an asynchronous flash parameter commit as a fixed eight-byte payload
 * routed with opcode 3 and subcode 126. ToMessage writes the version tag and then the node number.
 * CreateFrom checks the routing codes, reads the same two fields in the same order and rejects
 * trailing bytes. When a reply arrives, either CreateResponse overload hands it to
 * AsyncFlashParameterCommitResponse.CreateFrom, which checks the same subcode and the same version
 * tag.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// Represents a request to instigate a flash burn ASYNCHRONOUSLY.
    /// </summary>
    public sealed class AsyncFlashParameterCommitRequest : IRequest<AsyncFlashParameterCommitResponse>, IRequest
    {
        internal static readonly int RequestVersion = -239135117;

        /// <summary>
        /// Used only by CreateFrom, which builds an empty instance and fills NodeNumber through its
        /// internal setter.
        /// </summary>
        private AsyncFlashParameterCommitRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncFlashParameterCommitRequest"/> class.
        /// </summary>
        /// <param name="nodeNumber">Node number.</param>
        public AsyncFlashParameterCommitRequest(uint nodeNumber)
        {
            this.NodeNumber = nodeNumber;
        }

        /// <summary>
        /// Gets the node number.
        /// </summary>
        public uint NodeNumber { get; internal set; }

        internal static AsyncFlashParameterCommitRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 126)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AsyncFlashParameterCommitRequest object_out = new AsyncFlashParameterCommitRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                object_out.NodeNumber = reader.ReadUInt32();
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return object_out;
        }

        /// <summary>
        /// Both overloads decode the reply with the response type's parser, so a reply routed under
        /// another subcode or carrying another version throws instead of returning a response.
        /// </summary>
        AsyncFlashParameterCommitResponse IRequest<AsyncFlashParameterCommitResponse>.CreateResponse(Message message)
        {
            return AsyncFlashParameterCommitResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return AsyncFlashParameterCommitResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer has exactly the size from getMessageDataSize. Writing past it makes the
            // fixed-size MemoryStream throw, and writing less trips the position check below, so
            // the field writes and the size sum must change together.
            byte[] messageData = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.NodeNumber);
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 126, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            // Four bytes for the version tag plus four for NodeNumber.
            return (4 + 4);
        }
    }
}
