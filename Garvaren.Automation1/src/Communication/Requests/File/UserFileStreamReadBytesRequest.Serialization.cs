/*
 * Converts a read-bytes request to and from its Message, routed with opcode 4 and subcode 11. The
 * body is the version number, then FileId as a 4-byte byte count and its bytes, then NumberOfBytes
 * as a 4-byte int. ToMessage writes these in order into a buffer sized by getMessageDataSize and
 * requires it to end exactly full. CreateFrom checks routing and version, then reads the same
 * fields in the same order. The reply, which carries the returned bytes, is decoded by
 * UserFileStreamReadBytesResponse.CreateFrom.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{

    public sealed partial class UserFileStreamReadBytesRequest : IRequest<UserFileStreamReadBytesResponse>
    {

        #region Serialization
        #pragma warning disable 162
        /// <summary>
        /// Used by CreateFrom to build an instance whose FileId and NumberOfBytes it sets through
        /// the internal setters.
        /// </summary>
        private UserFileStreamReadBytesRequest() { }
        /// <summary>
        /// Create a message out of the UserFileStreamReadBytesRequest object.
        /// </summary>
        /// <param name="contextKey">Custom context key that will be returned in the response</param>
        /// <returns>Output message.</returns>
        Message IRequest.ToMessage(int contextKey)
        {
            // The size varies with FileId's byte count, so it is computed before the fixed buffer
            // is allocated.
            byte[] data = new byte[getMessageDataSize()];

            using (BinaryWriter dataStream = new BinaryWriter(new MemoryStream(data)))
            {
                dataStream.Write(RequestVersion);
                dataStream.Write(FileId_Length);
                // Only after the FileId bytes does NumberOfBytes follow, so the reader needs the
                // prefix to find it.
                SerializationHelper.SerializeArray(this.FileId, (serialize_value) => dataStream.Write(serialize_value));
                // Written as-is, so a zero or negative count is sent unchanged.
                dataStream.Write(NumberOfBytes);
                // Detects a size calculation larger than what was written.
                if (dataStream.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(4, 11, contextKey), data);
        }

        /// <summary>
        /// Create a UserFileStreamReadBytesRequest object from a message.
        /// </summary>
        /// <param name="message">Message from which to create the request.</param>
        /// <returns>Newly instantiated request.</returns>
        internal static UserFileStreamReadBytesRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            // Subcode 11 tells this request apart from the other file operations that share opcode
            // 4.
            if (message.RoutingKey.Subcode != 11)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserFileStreamReadBytesRequest request = new UserFileStreamReadBytesRequest();
            using (BinaryReader dataStream = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Rejects a mismatched version before the variable-length FileId is read.
                if (dataStream.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // FileId must be fully read before NumberOfBytes, matching the write order.
                request.FileId = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(dataStream, 1), () => default(byte));
                SerializationHelper.DeserializeArray(request.FileId, () => dataStream.ReadByte());
                // Fewer than 4 bytes remaining here makes ReadInt32 throw EndOfStreamException.
                request.NumberOfBytes = dataStream.ReadInt32();
                // Extra bytes after NumberOfBytes make the message invalid.
                if (dataStream.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }
        #pragma warning restore 162

        /// <summary>
        /// Get the size of the <see cref="UserFileStreamReadBytesRequest"/> serialized data buffer.
        /// </summary>
        /// <returns>Serialized data len</returns>
        private int getMessageDataSize()
        {
            // For FileId "ab" and any NumberOfBytes: 4 + (4 + 2) + 4 = 14.
            return sizeof(int) +
                   sizeof(int) + FileId_Length +
                   sizeof(int);
        }
        #endregion Serialization

        #pragma warning disable 612, 618, 162
        #region Response

        /// <summary>
        /// The reply to this request is decoded by UserFileStreamReadBytesResponse.CreateFrom,
        /// which expects the same subcode 11.
        /// </summary>
        IResponse IRequest.CreateResponse(Message message)
        {
            return UserFileStreamReadBytesResponse.CreateFrom(message);
        }

        UserFileStreamReadBytesResponse IRequest<UserFileStreamReadBytesResponse>.CreateResponse(Message message)
        {
            return UserFileStreamReadBytesResponse.CreateFrom(message);
        }

        #endregion Response
        #pragma warning restore 612, 618, 162

    }
}
