/*
 * Handles the acknowledgement of a flash parameter commit as a four-byte payload that holds only
 * its version tag, routed under opcode 3 and subcode 121. Its tag and subcode differ from those of
 * AsyncFlashParameterCommitResponse, so a message built by one type is rejected by the other's
 * CreateFrom. Decoding checks the null message, then the opcode, subcode and tag, and requires
 * that nothing follows the tag.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// Represents a response for the request to instigate a flash burn.
    /// </summary>
    public sealed class FlashParameterCommitResponse : IResponse
    {
        /// <summary>
        /// This differs from the asynchronous commit tag, so a payload carrying that tag fails here
        /// with a version mismatch even when it is routed under subcode 121.
        /// </summary>
        internal static readonly int RequestVersion = -752924908;

        /// <summary>
        /// Initializes a new instance of the <see cref="FlashParameterCommitResponse"/> class.
        /// </summary>
        public FlashParameterCommitResponse()
        {
        }

        internal static FlashParameterCommitResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 121)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FlashParameterCommitResponse object_out = new FlashParameterCommitResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return object_out;
        }

        /// <summary>
        /// Implemented explicitly, so it is called only through an IResponse reference. contextKey
        /// is passed to the RoutingKey constructor along with the fixed codes.
        /// </summary>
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

            return new Message(new RoutingKey(3, 121, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            // Only the Int32 tag is written.
            return 4;
        }
    }
}
