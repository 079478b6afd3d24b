/*
 * Decodes and encodes the empty acknowledgement of an asynchronous flash parameter set: a
 * four-byte payload of the version tag, routed under opcode 3 and subcode 125. Those values match
 * AsyncFlashParameterSetRequest, whose CreateResponse overloads call CreateFrom here, so a reply
 * under another subcode or tag throws instead of being taken as success. The instance holds no
 * state; a successful decode means only that the routing and the tag matched.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// Represents a response for the request to set the value of a drive flash parameter ASYNCHRONOUSLY.
    /// </summary>
    public sealed class AsyncFlashParameterSetResponse : IResponse
    {
        /// <summary>
        /// Compared against the first Int32 of each incoming payload before anything else in it is
        /// accepted.
        /// </summary>
        internal static readonly int RequestVersion = 1444679901;

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncFlashParameterSetResponse"/> class.
        /// </summary>
        public AsyncFlashParameterSetResponse()
        {
        }

        internal static AsyncFlashParameterSetResponse CreateFrom(Message message)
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

            AsyncFlashParameterSetResponse object_out = new AsyncFlashParameterSetResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // No fields follow the tag, so any extra byte makes the payload invalid.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return object_out;
        }

        Message IResponse.ToMessage(int contextKey)
        {
            // The four-byte buffer is filled by the single tag write, so the position check below
            // passes unless the size or the writes change.
            byte[] messageData = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 125, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            return 4;
        }
    }
}
