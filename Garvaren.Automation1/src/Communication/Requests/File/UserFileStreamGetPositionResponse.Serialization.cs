/*
 * Converts a get-position reply to and from its Message, routed with opcode 4 and subcode 10 like
 * the request it answers. The body has a fixed length: the 4-byte version number followed by
 * AbsolutePosition as an 8-byte long. ToMessage writes both into a buffer of exactly that size.
 * CreateFrom checks routing and version, reads the long back, and refuses any extra bytes.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{

    public sealed partial class UserFileStreamGetPositionResponse : IResponse
    {

        #region Serialization
        #pragma warning disable 162
        /// <summary>
        /// CreateFrom fills AbsolutePosition through the internal setter after building an empty
        /// instance.
        /// </summary>
        private UserFileStreamGetPositionResponse() { }
        /// <summary>
        /// Create a message out of the UserFileStreamGetPositionResponse object.
        /// </summary>
        /// <param name="contextKey">Custom context key that will be returned in the response</param>
        /// <returns>Output message.</returns>
        Message IResponse.ToMessage(int contextKey)
        {
            // Always 12 bytes here, since both fields have a fixed size.
            byte[] data = new byte[getMessageDataSize()];

            using (BinaryWriter dataStream = new BinaryWriter(new MemoryStream(data)))
            {
                dataStream.Write(RequestVersion);
                // BinaryWriter writes the long as 8 little-endian bytes, which ReadInt64 below
                // reads back.
                dataStream.Write(AbsolutePosition);
                // With only fixed-size fields this catches a layout change made here but not in
                // getMessageDataSize.
                if (dataStream.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(4, 10, contextKey), data);
        }

        /// <summary>
        /// Create a UserFileStreamGetPositionResponse object from a message.
        /// </summary>
        /// <param name="message">Message from which to create the response.</param>
        /// <returns>Newly instantiated response.</returns>
        internal static UserFileStreamGetPositionResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // The opcode and subcode must match the request's, or the reply is refused.
            if (message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 10)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserFileStreamGetPositionResponse response = new UserFileStreamGetPositionResponse();
            using (BinaryReader dataStream = new BinaryReader(new MemoryStream(message.Data)))
            {
                // A reply from a sender with another version is rejected before the position is
                // read.
                if (dataStream.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // A body with fewer than 8 bytes after the version makes ReadInt64 throw
                // EndOfStreamException.
                response.AbsolutePosition = dataStream.ReadInt64();
                // A body longer than 12 bytes is refused.
                if (dataStream.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return response;
        }
        #pragma warning restore 162

        /// <summary>
        /// Get the size of the <see cref="UserFileStreamGetPositionResponse"/> serialized data buffer.
        /// </summary>
        /// <returns>Serialized data len</returns>
        private int getMessageDataSize()
        {
            // 4 + 8 = 12 bytes.
            return sizeof(int) +
                   sizeof(long);
        }
        #endregion Serialization

    }
}
