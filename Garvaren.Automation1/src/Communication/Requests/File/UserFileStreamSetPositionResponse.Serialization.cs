using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{

    public sealed partial class UserFileStreamSetPositionResponse : IResponse
    {

        #region Serialization
        #pragma warning disable 162
        /// <summary>
        /// Create a message out of the UserFileStreamSetPositionResponse object.
        /// </summary>
        /// <param name="contextKey">Custom context key that will be returned in the response</param>
        /// <returns>Output message.</returns>
        Message IResponse.ToMessage(int contextKey)
        {
            // Body holds only the version, so 4 bytes.
            byte[] data = new byte[getMessageDataSize()];

            using (BinaryWriter dataStream = new BinaryWriter(new MemoryStream(data)))
            {
                // Only the version is sent; the reply carries no data.
                dataStream.Write(RequestVersion);
                // Guards against the size calculation drifting from the written fields.
                if (dataStream.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Subcode 9 matches the set position request.
            return new Message(new RoutingKey(4, 9, contextKey), data);
        }

        /// <summary>
        /// Create a UserFileStreamSetPositionResponse object from a message.
        /// </summary>
        /// <param name="message">Message from which to create the response.</param>
        /// <returns>Newly instantiated response.</returns>
        internal static UserFileStreamSetPositionResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // Only a set position reply passes these routing checks.
            if (message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 9)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserFileStreamSetPositionResponse response = new UserFileStreamSetPositionResponse();
            using (BinaryReader dataStream = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The version is the only content checked.
                if (dataStream.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // Anything after the version is rejected.
                if (dataStream.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return response;
        }
        #pragma warning restore 162

        /// <summary>
        /// Get the size of the <see cref="UserFileStreamSetPositionResponse"/> serialized data buffer.
        /// </summary>
        /// <returns>Serialized data len</returns>
        private int getMessageDataSize()
        {
            // Version only, 4 bytes.
            return sizeof(int);
        }
        #endregion Serialization

    }
}
