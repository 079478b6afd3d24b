/*
 * Converts an open request to and from its Message, routed with opcode 4 and subcode 7. The body
 * holds the version number, then RootedBaseFile and RelativePath, each as a 4-byte byte count
 * followed by its UTF-8 bytes, then Mode as a 4-byte int. ToMessage writes these fields in that
 * order into a buffer sized by getMessageDataSize and checks that the buffer is exactly full.
 * CreateFrom validates routing and version, then reads the fields in the same order. The reply is
 * decoded by UserFileStreamOpenResponse.CreateFrom.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{

    public sealed partial class UserFileStreamOpenRequest : IRequest<UserFileStreamOpenResponse>
    {

        #region Serialization
        #pragma warning disable 162
        /// <summary>
        /// Lets CreateFrom build an instance field by field, without going through the
        /// three-argument public constructor.
        /// </summary>
        private UserFileStreamOpenRequest() { }
        /// <summary>
        /// Create a message out of the UserFileStreamOpenRequest object.
        /// </summary>
        /// <param name="contextKey">Custom context key that will be returned in the response</param>
        /// <returns>Output message.</returns>
        Message IRequest.ToMessage(int contextKey)
        {
            // The exact size depends on both path byte counts, so it is computed before any write.
            byte[] data = new byte[getMessageDataSize()];

            using (BinaryWriter dataStream = new BinaryWriter(new MemoryStream(data)))
            {
                dataStream.Write(RequestVersion);
                // Each string gets its own length prefix, so the reader can tell where
                // RootedBaseFile ends and RelativePath begins even when either is empty (prefix 0,
                // no bytes).
                dataStream.Write(RootedBaseFile_Length);
                SerializationHelper.SerializeArray(this.RootedBaseFile, (serialize_value) => dataStream.Write(serialize_value));
                dataStream.Write(RelativePath_Length);
                SerializationHelper.SerializeArray(this.RelativePath, (serialize_value) => dataStream.Write(serialize_value));
                // The enum travels as its underlying int value, taking 4 bytes.
                dataStream.Write((int)Mode);
                // A mismatch here means getMessageDataSize and the writes above no longer describe
                // the same layout.
                if (dataStream.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(4, 7, contextKey), data);
        }

        /// <summary>
        /// Create a UserFileStreamOpenRequest object from a message.
        /// </summary>
        /// <param name="message">Message from which to create the request.</param>
        /// <returns>Newly instantiated request.</returns>
        internal static UserFileStreamOpenRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // Opcode, then subcode 7; a message for another operation is refused before its body
            // is read.
            if (message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 7)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserFileStreamOpenRequest request = new UserFileStreamOpenRequest();
            using (BinaryReader dataStream = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The version check comes first, so a message in another layout is not parsed as
                // path lengths.
                if (dataStream.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // RootedBaseFile must be read before RelativePath, matching the write order;
                // swapping the two would silently exchange the paths.
                request.RootedBaseFile = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(dataStream, 1), () => default(byte));
                SerializationHelper.DeserializeArray(request.RootedBaseFile, () => dataStream.ReadByte());
                request.RelativePath = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(dataStream, 1), () => default(byte));
                SerializationHelper.DeserializeArray(request.RelativePath, () => dataStream.ReadByte());
                // The cast accepts any int, including values no UserFileMode member names.
                request.Mode = (UserFileMode)dataStream.ReadInt32();
                // Bytes left after Mode mean a different layout, so the message is refused.
                if (dataStream.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }
        #pragma warning restore 162

        /// <summary>
        /// Get the size of the <see cref="UserFileStreamOpenRequest"/> serialized data buffer.
        /// </summary>
        /// <returns>Serialized data len</returns>
        private int getMessageDataSize()
        {
            // For RootedBaseFile "C:" (2 bytes) and RelativePath "x.txt" (5 bytes): 4 + (4 + 2) +
            // (4 + 5) + 4 = 23.
            return sizeof(int) +
                   sizeof(int) + RootedBaseFile_Length +
                   sizeof(int) + RelativePath_Length +
                   sizeof(int);
        }
        #endregion Serialization

        #pragma warning disable 612, 618, 162
        #region Response

        /// <summary>
        /// The reply to an open request is always decoded through
        /// UserFileStreamOpenResponse.CreateFrom.
        /// </summary>
        IResponse IRequest.CreateResponse(Message message)
        {
            return UserFileStreamOpenResponse.CreateFrom(message);
        }

        UserFileStreamOpenResponse IRequest<UserFileStreamOpenResponse>.CreateResponse(Message message)
        {
            return UserFileStreamOpenResponse.CreateFrom(message);
        }

        #endregion Response
        #pragma warning restore 612, 618, 162

    }
}
