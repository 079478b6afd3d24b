using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{

    public sealed partial class UserFileStreamCloseResponse : IResponse
    {

        #region Serialization
        #pragma warning disable 162
        /// <summary>
        /// Create a message out of the UserFileStreamCloseResponse object.
        /// </summary>
        /// <param name="contextKey">Custom context key that will be returned in the response</param>
        /// <returns>Output message.</returns>
        Message IResponse.ToMessage(int contextKey)
        {
            // The payload holds only the version, so the buffer is 4 bytes.
            byte[] data = new byte[getMessageDataSize()];

            using (BinaryWriter dataStream = new BinaryWriter(new MemoryStream(data)))
            {
                // The version is the whole body; it still lets the receiver confirm the layout.
                dataStream.Write(RequestVersion);
                // Catches a change to the written fields that getMessageDataSize does not match.
                if (dataStream.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Subcode 8 matches the close request.
            return new Message(new RoutingKey(4, 8, contextKey), data);
        }

        /// <summary>
        /// Create a UserFileStreamCloseResponse object from a message.
        /// </summary>
        /// <param name="message">Message from which to create the response.</param>
        /// <returns>Newly instantiated response.</returns>
        internal static UserFileStreamCloseResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // Checks that the message really is a close reply before reading it.
            if (message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserFileStreamCloseResponse response = new UserFileStreamCloseResponse();
            using (BinaryReader dataStream = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The version check is the only content validation this reply has.
                if (dataStream.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // Any byte past the version makes the buffer invalid.
                if (dataStream.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return response;
        }
        #pragma warning restore 162

        /// <summary>
        /// Get the size of the <see cref="UserFileStreamCloseResponse"/> serialized data buffer.
        /// </summary>
        /// <returns>Serialized data len</returns>
        private int getMessageDataSize()
        {
            // Only the version int, so 4 bytes.
            return sizeof(int);
        }
        #endregion Serialization

    }
}
