/*
 * Converts a get-position request to and from its Message, routed with opcode 4 and subcode 10.
 * The message body is the version number, a length-prefixed FileId and nothing else. ToMessage
 * fills a buffer sized exactly by getMessageDataSize. CreateFrom validates routing and version,
 * then reads the fields in the order they were written. The matching reply is decoded by
 * UserFileStreamGetPositionResponse.CreateFrom, which expects the same subcode 10.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{

    public sealed partial class UserFileStreamGetPositionRequest : IRequest<UserFileStreamGetPositionResponse>
    {

        #region Serialization
        #pragma warning disable 162
        /// <summary>
        /// Gives CreateFrom an empty instance whose FileId it sets directly from the received
        /// bytes.
        /// </summary>
        private UserFileStreamGetPositionRequest() { }
        /// <summary>
        /// Create a message out of the UserFileStreamGetPositionRequest object.
        /// </summary>
        /// <param name="contextKey">Custom context key that will be returned in the response</param>
        /// <returns>Output message.</returns>
        Message IRequest.ToMessage(int contextKey)
        {
            // The array size is fixed up front, and the MemoryStream over it cannot expand, so an
            // undercount makes a write throw.
            byte[] data = new byte[getMessageDataSize()];

            using (BinaryWriter dataStream = new BinaryWriter(new MemoryStream(data)))
            {
                dataStream.Write(RequestVersion);
                // The count comes from the current FileId array, so getMessageDataSize and this
                // line agree as long as FileId is not replaced in between.
                dataStream.Write(FileId_Length);
                SerializationHelper.SerializeArray(this.FileId, (serialize_value) => dataStream.Write(serialize_value));
                // Detects an overcount in getMessageDataSize, which would otherwise send trailing
                // zero bytes.
                if (dataStream.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Subcode 10 is what CreateFrom below and the response's CreateFrom both test for, so
            // all three must change together.
            return new Message(new RoutingKey(4, 10, contextKey), data);
        }

        /// <summary>
        /// Create a UserFileStreamGetPositionRequest object from a message.
        /// </summary>
        /// <param name="message">Message from which to create the request.</param>
        /// <returns>Newly instantiated request.</returns>
        internal static UserFileStreamGetPositionRequest CreateFrom(Message message)
        {
            // A null message is refused before its RoutingKey is touched.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 10)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserFileStreamGetPositionRequest request = new UserFileStreamGetPositionRequest();
            using (BinaryReader dataStream = new BinaryReader(new MemoryStream(message.Data)))
            {
                // A version mismatch stops decoding before the FileId length is read, so a foreign
                // layout cannot be taken as a length.
                if (dataStream.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // Mirrors the prefix-then-bytes order used in ToMessage.
                request.FileId = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(dataStream, 1), () => default(byte));
                SerializationHelper.DeserializeArray(request.FileId, () => dataStream.ReadByte());
                // Any bytes beyond FileId make the whole message invalid instead of being ignored.
                if (dataStream.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }
        #pragma warning restore 162

        /// <summary>
        /// Get the size of the <see cref="UserFileStreamGetPositionRequest"/> serialized data buffer.
        /// </summary>
        /// <returns>Serialized data len</returns>
        private int getMessageDataSize()
        {
            // Version, length prefix and FileId bytes: a 3-byte FileId gives 4 + 4 + 3 = 11.
            return sizeof(int) +
                   sizeof(int) + FileId_Length;
        }
        #endregion Serialization

        #pragma warning disable 612, 618, 162
        #region Response

        /// <summary>
        /// Both interface forms decode the reply the same way, through
        /// UserFileStreamGetPositionResponse.CreateFrom.
        /// </summary>
        IResponse IRequest.CreateResponse(Message message)
        {
            return UserFileStreamGetPositionResponse.CreateFrom(message);
        }

        UserFileStreamGetPositionResponse IRequest<UserFileStreamGetPositionResponse>.CreateResponse(Message message)
        {
            return UserFileStreamGetPositionResponse.CreateFrom(message);
        }

        #endregion Response
        #pragma warning restore 612, 618, 162

    }
}
