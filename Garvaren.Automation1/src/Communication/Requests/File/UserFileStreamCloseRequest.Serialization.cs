/*
 * Converts a close request to and from the binary Message that carries it, routed with opcode 4
 * and subcode 8. ToMessage sizes a buffer with getMessageDataSize, then writes the version number,
 * the FileId byte count and the FileId bytes, and checks that the buffer was filled exactly.
 * CreateFrom checks the routing values and the version, then reads the same fields back in the
 * same order and rejects leftover bytes. Both CreateResponse methods pass the reply to
 * UserFileStreamCloseResponse.CreateFrom, which requires that reply to carry the same opcode and
 * subcode.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{

    public sealed partial class UserFileStreamCloseRequest : IRequest<UserFileStreamCloseResponse>
    {

        #region Serialization
        #pragma warning disable 162
        /// <summary>
        /// CreateFrom uses this to start from an empty instance and fill FileId itself, because the
        /// public constructor needs a string.
        /// </summary>
        private UserFileStreamCloseRequest() { }
        /// <summary>
        /// Create a message out of the UserFileStreamCloseRequest object.
        /// </summary>
        /// <param name="contextKey">Custom context key that will be returned in the response</param>
        /// <returns>Output message.</returns>
        Message IRequest.ToMessage(int contextKey)
        {
            // The MemoryStream wraps this fixed-size array and cannot grow, so a write past the
            // computed size throws instead of extending the buffer.
            byte[] data = new byte[getMessageDataSize()];

            using (BinaryWriter dataStream = new BinaryWriter(new MemoryStream(data)))
            {
                dataStream.Write(RequestVersion);
                // This is the UTF-8 byte count, not the character count; "é" counts as 2 bytes.
                dataStream.Write(FileId_Length);
                SerializationHelper.SerializeArray(this.FileId, (serialize_value) => dataStream.Write(serialize_value));
                // Catches a computed size larger than what was written, which would otherwise
                // leave zero bytes at the end of the message.
                if (dataStream.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(4, 8, contextKey), data);
        }

        /// <summary>
        /// Create a UserFileStreamCloseRequest object from a message.
        /// </summary>
        /// <param name="message">Message from which to create the request.</param>
        /// <returns>Newly instantiated request.</returns>
        internal static UserFileStreamCloseRequest CreateFrom(Message message)
        {
            // The checks run null, then opcode, then subcode, so RoutingKey is never read on a
            // null message.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserFileStreamCloseRequest request = new UserFileStreamCloseRequest();
            using (BinaryReader dataStream = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The version is read before any field, so a message in another layout is rejected
                // before anything is misread. A buffer shorter than 4 bytes makes ReadInt32 throw
                // EndOfStreamException.
                if (dataStream.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // Reads back the length prefix and bytes written in ToMessage; this order must
                // stay the same as the write order.
                request.FileId = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(dataStream, 1), () => default(byte));
                SerializationHelper.DeserializeArray(request.FileId, () => dataStream.ReadByte());
                // Bytes left after FileId mean the sender used a different layout, so the message
                // is refused rather than partly read.
                if (dataStream.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }
        #pragma warning restore 162

        /// <summary>
        /// Get the size of the <see cref="UserFileStreamCloseRequest"/> serialized data buffer.
        /// </summary>
        /// <returns>Serialized data len</returns>
        private int getMessageDataSize()
        {
            // Version (4) plus length prefix (4) plus the FileId bytes; for FileId "ab" that is 4
            // + 4 + 2 = 10.
            return sizeof(int) +
                   sizeof(int) + FileId_Length;
        }
        #endregion Serialization

        #pragma warning disable 612, 618, 162
        #region Response

        /// <summary>
        /// Both this and the typed method below defer to the response's CreateFrom, so a reply with
        /// the wrong routing values or version throws there.
        /// </summary>
        IResponse IRequest.CreateResponse(Message message)
        {
            return UserFileStreamCloseResponse.CreateFrom(message);
        }

        UserFileStreamCloseResponse IRequest<UserFileStreamCloseResponse>.CreateResponse(Message message)
        {
            return UserFileStreamCloseResponse.CreateFrom(message);
        }

        #endregion Response
        #pragma warning restore 612, 618, 162

    }
}
