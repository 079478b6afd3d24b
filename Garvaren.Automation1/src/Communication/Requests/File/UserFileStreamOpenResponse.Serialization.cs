/*
 * Converts an open reply to and from its Message, routed with opcode 4 and subcode 7 like the open
 * request. The body is the version number followed by FileId as a 4-byte byte count and its bytes.
 * ToMessage writes these into an exactly sized buffer. CreateFrom checks routing and version, then
 * reads the prefix and bytes back and rejects trailing data. The FileId string this carries is the
 * same kind of value the close, read and position requests put in their own FileId.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{

    public sealed partial class UserFileStreamOpenResponse : IResponse
    {

        #region Serialization
        #pragma warning disable 162
        /// <summary>
        /// CreateFrom starts from this empty instance and assigns FileId from the received bytes.
        /// </summary>
        private UserFileStreamOpenResponse() { }
        /// <summary>
        /// Create a message out of the UserFileStreamOpenResponse object.
        /// </summary>
        /// <param name="contextKey">Custom context key that will be returned in the response</param>
        /// <returns>Output message.</returns>
        Message IResponse.ToMessage(int contextKey)
        {
            // The buffer cannot grow, so an undercounted size makes the write throw.
            byte[] data = new byte[getMessageDataSize()];

            using (BinaryWriter dataStream = new BinaryWriter(new MemoryStream(data)))
            {
                dataStream.Write(RequestVersion);
                // Byte count of the UTF-8 FileId, so a multi-byte character adds more than 1.
                dataStream.Write(FileId_Length);
                SerializationHelper.SerializeArray(this.FileId, (serialize_value) => dataStream.Write(serialize_value));
                // Guards against an overcounted size, which would leave zero padding in the
                // message.
                if (dataStream.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(4, 7, contextKey), data);
        }

        /// <summary>
        /// Create a UserFileStreamOpenResponse object from a message.
        /// </summary>
        /// <param name="message">Message from which to create the response.</param>
        /// <returns>Newly instantiated response.</returns>
        internal static UserFileStreamOpenResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // A reply must carry opcode 4 and subcode 7, matching the open request.
            if (message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 7)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserFileStreamOpenResponse response = new UserFileStreamOpenResponse();
            using (BinaryReader dataStream = new BinaryReader(new MemoryStream(message.Data)))
            {
                // A version mismatch is reported before any length is read.
                if (dataStream.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // Reads back the prefix-and-bytes pair written by ToMessage.
                response.FileId = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(dataStream, 1), () => default(byte));
                SerializationHelper.DeserializeArray(response.FileId, () => dataStream.ReadByte());
                // Anything after FileId is treated as a layout mismatch.
                if (dataStream.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return response;
        }
        #pragma warning restore 162

        /// <summary>
        /// Get the size of the <see cref="UserFileStreamOpenResponse"/> serialized data buffer.
        /// </summary>
        /// <returns>Serialized data len</returns>
        private int getMessageDataSize()
        {
            // For a 36-byte FileId: 4 + 4 + 36 = 44.
            return sizeof(int) +
                   sizeof(int) + FileId_Length;
        }
        #endregion Serialization

    }
}
