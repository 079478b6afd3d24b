/*
 * Converts a set-position request to and from its Message, routed with opcode 4 and subcode 9. The
 * body is the version number, then FileId as a 4-byte byte count and its bytes, then
 * StartingPosition as a 4-byte int, then PositionOffset as an 8-byte long. ToMessage writes these
 * in order into a buffer sized by getMessageDataSize and requires it to be exactly full.
 * CreateFrom checks routing and version, then reads the same four parts in the same order. The
 * reply is decoded by UserFileStreamSetPositionResponse.CreateFrom, which checks the same subcode.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{

    public sealed partial class UserFileStreamSetPositionRequest : IRequest<UserFileStreamSetPositionResponse>
    {

        #region Serialization
        #pragma warning disable 162
        /// <summary>
        /// CreateFrom builds from this empty instance and sets each field through the internal
        /// setters.
        /// </summary>
        private UserFileStreamSetPositionRequest() { }
        /// <summary>
        /// Create a message out of the UserFileStreamSetPositionRequest object.
        /// </summary>
        /// <param name="contextKey">Custom context key that will be returned in the response</param>
        /// <returns>Output message.</returns>
        Message IRequest.ToMessage(int contextKey)
        {
            // Allocated at the exact computed size; the MemoryStream over it cannot grow.
            byte[] data = new byte[getMessageDataSize()];

            using (BinaryWriter dataStream = new BinaryWriter(new MemoryStream(data)))
            {
                dataStream.Write(RequestVersion);
                dataStream.Write(FileId_Length);
                SerializationHelper.SerializeArray(this.FileId, (serialize_value) => dataStream.Write(serialize_value));
                // The enum is sent as its underlying int value in 4 bytes.
                dataStream.Write((int)StartingPosition);
                // PositionOffset is a long, so it takes 8 bytes and may be negative.
                dataStream.Write(PositionOffset);
                // A mismatch means the writes and getMessageDataSize have drifted apart.
                if (dataStream.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(4, 9, contextKey), data);
        }

        /// <summary>
        /// Create a UserFileStreamSetPositionRequest object from a message.
        /// </summary>
        /// <param name="message">Message from which to create the request.</param>
        /// <returns>Newly instantiated request.</returns>
        internal static UserFileStreamSetPositionRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            // Subcode 9 must match what ToMessage uses and what the response's CreateFrom expects.
            if (message.RoutingKey.Subcode != 9)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserFileStreamSetPositionRequest request = new UserFileStreamSetPositionRequest();
            using (BinaryReader dataStream = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The version is checked first, so the variable-length FileId is not read from a
                // foreign layout.
                if (dataStream.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // FileId must come first, because the fixed-size fields after it sit at an offset
                // that depends on its length.
                request.FileId = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(dataStream, 1), () => default(byte));
                SerializationHelper.DeserializeArray(request.FileId, () => dataStream.ReadByte());
                // The cast accepts any int, including values no StartingFilePosition member names.
                request.StartingPosition = (StartingFilePosition)dataStream.ReadInt32();
                // Fewer than 8 bytes remaining makes ReadInt64 throw EndOfStreamException.
                request.PositionOffset = dataStream.ReadInt64();
                // Any bytes after PositionOffset make the message invalid.
                if (dataStream.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }
        #pragma warning restore 162

        /// <summary>
        /// Get the size of the <see cref="UserFileStreamSetPositionRequest"/> serialized data buffer.
        /// </summary>
        /// <returns>Serialized data len</returns>
        private int getMessageDataSize()
        {
            // For FileId "ab": 4 + (4 + 2) + 4 + 8 = 22.
            return sizeof(int) +
                   sizeof(int) + FileId_Length +
                   sizeof(int) +
                   sizeof(long);
        }
        #endregion Serialization

        #pragma warning disable 612, 618, 162
        #region Response

        /// <summary>
        /// Replies are decoded by UserFileStreamSetPositionResponse.CreateFrom.
        /// </summary>
        IResponse IRequest.CreateResponse(Message message)
        {
            return UserFileStreamSetPositionResponse.CreateFrom(message);
        }

        UserFileStreamSetPositionResponse IRequest<UserFileStreamSetPositionResponse>.CreateResponse(Message message)
        {
            return UserFileStreamSetPositionResponse.CreateFrom(message);
        }

        #endregion Response
        #pragma warning restore 612, 618, 162

    }
}
