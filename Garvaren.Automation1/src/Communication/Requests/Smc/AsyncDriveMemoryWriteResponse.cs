/*
 * Converts the empty acknowledgement of an asynchronous drive memory write to and from a routed
 * Message whose payload holds only the version tag. ToMessage writes the four-byte tag under
 * opcode 3 and subcode 123. CreateFrom checks the routing codes, then the tag, then that nothing
 * follows it, so a payload of exactly four bytes decodes to a new instance with no state. The tag
 * value is the same one the write request uses, so a reply is accepted only when both sides agree
 * on it.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// Represents a response for the request to write the memory of a drive ASYNCHRONOUSLY.
    /// </summary>
    public sealed class AsyncDriveMemoryWriteResponse : IResponse
    {
        /// <summary>
        /// Written first in the payload and compared on decode; a peer with a different value fails
        /// with a version mismatch instead of being decoded.
        /// </summary>
        internal static readonly int RequestVersion = 1760655133;

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncDriveMemoryWriteResponse"/> class.
        /// </summary>
        public AsyncDriveMemoryWriteResponse()
        {
        }

        internal static AsyncDriveMemoryWriteResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 123)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AsyncDriveMemoryWriteResponse object_out = new AsyncDriveMemoryWriteResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Any byte past the tag is rejected, so a five-byte payload fails here, while a
                // three-byte payload fails earlier when ReadInt32 runs out of data.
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

            return new Message(new RoutingKey(3, 123, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            return 4;
        }
    }
}
