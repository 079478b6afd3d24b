/*
 * Converts a read-bytes reply to and from its Message, routed with opcode 4 and subcode 11 like
 * the request. The body is the version number followed by BytesRead as a 4-byte byte count and the
 * bytes themselves. ToMessage writes these into an exactly sized buffer. CreateFrom checks routing
 * and version, then rebuilds BytesRead from the prefix and rejects leftover data. The byte count
 * comes only from the prefix; nothing here compares it with the NumberOfBytes that was requested.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{

    public sealed partial class UserFileStreamReadBytesResponse : IResponse
    {

        #region Serialization
        #pragma warning disable 162
        /// <summary>
        /// Lets CreateFrom create an empty reply and assign BytesRead from the message.
        /// </summary>
        private UserFileStreamReadBytesResponse() { }
        /// <summary>
        /// Create a message out of the UserFileStreamReadBytesResponse object.
        /// </summary>
        /// <param name="contextKey">Custom context key that will be returned in the response</param>
        /// <returns>Output message.</returns>
        Message IResponse.ToMessage(int contextKey)
        {
            // The buffer grows with BytesRead, so it is sized first and cannot expand afterwards.
            byte[] data = new byte[getMessageDataSize()];

            using (BinaryWriter dataStream = new BinaryWriter(new MemoryStream(data)))
            {
                dataStream.Write(RequestVersion);
                // A prefix of 0 with no following bytes encodes an empty read.
                dataStream.Write(BytesRead_Length);
                SerializationHelper.SerializeArray(this.BytesRead, (serialize_value) => dataStream.Write(serialize_value));
                // Catches an overcounted size, which would leave zero bytes at the end.
                if (dataStream.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(4, 11, contextKey), data);
        }

        /// <summary>
        /// Create a UserFileStreamReadBytesResponse object from a message.
        /// </summary>
        /// <param name="message">Message from which to create the response.</param>
        /// <returns>Newly instantiated response.</returns>
        internal static UserFileStreamReadBytesResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            // The reply must use subcode 11, the same as its request.
            if (message.RoutingKey.Subcode != 11)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserFileStreamReadBytesResponse response = new UserFileStreamReadBytesResponse();
            using (BinaryReader dataStream = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The version is checked before the byte count, so a foreign layout is not taken
                // as a length.
                if (dataStream.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // Reads the prefix and then exactly that many bytes, matching the order used in
                // ToMessage.
                response.BytesRead = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(dataStream, 1), () => default(byte));
                SerializationHelper.DeserializeArray(response.BytesRead, () => dataStream.ReadByte());
                // Data left after the bytes means the layouts disagree.
                if (dataStream.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return response;
        }
        #pragma warning restore 162

        /// <summary>
        /// Get the size of the <see cref="UserFileStreamReadBytesResponse"/> serialized data buffer.
        /// </summary>
        /// <returns>Serialized data len</returns>
        private int getMessageDataSize()
        {
            // For 100 bytes read: 4 + 4 + 100 = 108.
            return sizeof(int) +
                   sizeof(int) + BytesRead_Length;
        }
        #endregion Serialization

    }
}
