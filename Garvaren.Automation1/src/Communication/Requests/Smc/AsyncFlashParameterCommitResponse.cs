/*
 * Represents the bare acknowledgement of an asynchronous flash parameter commit as a four-byte
 * payload holding only the version tag, routed under opcode 3 and subcode 126. The tag and subcode
 * match those of AsyncFlashParameterCommitRequest, whose CreateResponse overloads call CreateFrom
 * here to decode the reply. CreateFrom checks the routing codes before touching the payload, and
 * ToMessage is reachable only through the IResponse interface.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// Represents a response for the request to instigate a flash burn ASYNCHRONOUSLY.
    /// </summary>
    public sealed class AsyncFlashParameterCommitResponse : IResponse
    {
        internal static readonly int RequestVersion = -239135117;

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncFlashParameterCommitResponse"/> class.
        /// </summary>
        public AsyncFlashParameterCommitResponse()
        {
        }

        /// <summary>
        /// Checks run cheapest first: a null message, then the opcode, then the subcode, and only
        /// then is the payload read, so a misrouted message never reaches the reader.
        /// </summary>
        internal static AsyncFlashParameterCommitResponse CreateFrom(Message message)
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

            AsyncFlashParameterCommitResponse object_out = new AsyncFlashParameterCommitResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // With no fields after the tag, the only valid payload length is four bytes;
                // longer payloads throw here.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return object_out;
        }

        Message IResponse.ToMessage(int contextKey)
        {
            byte[] messageData = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 126, contextKey), messageData);
        }

        /// <summary>
        /// Four bytes, the Int32 version tag written by ToMessage.
        /// </summary>
        private int getMessageDataSize()
        {
            return 4;
        }
    }
}
