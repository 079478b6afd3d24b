/*
 * Encodes and decodes a request that carries a file identifier string and a block of raw bytes,
 * plus its empty reply, as binary messages under opcode 4 and subcode 12. The identifier is stored
 * as UTF-8 bytes, while BytesToWrite is kept as given. ToMessage writes the version int, then the
 * identifier's length and bytes, then the data's length and bytes. CreateFrom reads these back in
 * the same order and checks the routing codes, the version and full consumption of the data. The
 * reply carries only the version int and is decoded through CreateResponse.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed class UserFileStreamWriteBytesRequest :
        IRequest<UserFileStreamWriteBytesResponse>
    {
        internal readonly static int RequestVersion = 725645447;
        internal byte[] FileId { get; set; } = new byte[0];
        /// <summary>
        /// The public getter returns the stored array itself, so any change made through it before
        /// ToMessage is included in the message.
        /// </summary>
        public byte[] BytesToWrite { get; internal set; } = new byte[0];

        private UserFileStreamWriteBytesRequest() { }

        /// <summary>
        /// bytesToWrite is kept by reference, not copied, and must not be null because ToMessage
        /// reads its Length. fileId is UTF-8 encoded, and a null fileId throws from
        /// Encoding.GetBytes.
        /// </summary>
        public UserFileStreamWriteBytesRequest(string fileId, byte[] bytesToWrite)
        {
            FileId_String = fileId;
            BytesToWrite = bytesToWrite;
        }

        /// <summary>
        /// The byte count of the identifier's UTF-8 form, which is what the prefix carries.
        /// </summary>
        internal int FileId_Length => FileId.Length;
        public string FileId_String
        {
            get
            {
                return System.Text.Encoding.UTF8.GetString(FileId);
            }
            internal set
            {
                FileId = System.Text.Encoding.UTF8.GetBytes(value);
            }
        }


        /// <summary>
        /// A raw byte count with no encoding involved: 3 data bytes give a prefix of 3.
        /// </summary>
        internal int BytesToWrite_Length => BytesToWrite.Length;

        /// <summary>
        /// Throws for a null message, routing codes other than 0x04/0x0C, a different version, or
        /// data left over after both fields.
        /// </summary>
        internal static UserFileStreamWriteBytesRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 0x04)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 0x0C)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserFileStreamWriteBytesRequest request = new UserFileStreamWriteBytesRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Data shorter than 4 bytes makes ReadInt32 throw EndOfStreamException before this
                // comparison.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The length is read before the bytes it counts. A negative or too-large count
                // is refused by ReadArrayLength.
                request.FileId = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), ()=> { return new byte(); } );
                // Fills the identifier byte by byte from the reader, up to the length just read.
                SerializationHelper.DeserializeArray(request.FileId, () => reader.ReadByte());

                // The data block follows the identifier on the wire; reading it first would treat
                // identifier bytes as file data.
                request.BytesToWrite = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), ()=> { return new byte(); } );
                SerializationHelper.DeserializeArray(request.BytesToWrite, () => reader.ReadByte());

                // Refuses bytes beyond the second field's counted length.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Both interface forms decode the reply with the same factory.
        /// </summary>
        UserFileStreamWriteBytesResponse IRequest<UserFileStreamWriteBytesResponse>.CreateResponse(Message message)
        {
            return UserFileStreamWriteBytesResponse.CreateFrom(message);
        }
        IResponse IRequest.CreateResponse(Message message)
        {
            return UserFileStreamWriteBytesResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            // Sized ahead of writing. The fixed-array MemoryStream throws NotSupportedException on
            // overrun, and the position check catches under-fill.
            byte[] buffer = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                writer.Write(RequestVersion);
                writer.Write(FileId_Length);
                SerializationHelper.SerializeArray(FileId, serialize_value => writer.Write(serialize_value));
                writer.Write(BytesToWrite_Length);
                SerializationHelper.SerializeArray(BytesToWrite, serialize_value => writer.Write(serialize_value));
                if (writer.BaseStream.Position != buffer.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            // Codes 4 and 12 match the 0x04 and 0x0C that both CreateFrom methods check.
            return new Message(new RoutingKey(4, 12, contextKey), buffer);
        }
        /// <summary>
        /// Counts the version, the identifier prefix, the identifier bytes plus the data prefix,
        /// then the data bytes. For "f1" and 3 data bytes the total is 4+4+2+4+3 = 17.
        /// </summary>
        private int getMessageDataSize()
        {
            return 0
                + sizeof(int)
                + sizeof(int)
                + FileId_Length + sizeof(int)
                + BytesToWrite_Length
                ;
        }

    }

    /// <summary>
    /// Reply with no fields; its body is only the version int under opcode 0x04 and subcode 0x0C.
    /// </summary>
    public sealed class UserFileStreamWriteBytesResponse :
        IResponse
    {
        internal readonly static int RequestVersion = 725645447;
        public UserFileStreamWriteBytesResponse() { }

        internal static UserFileStreamWriteBytesResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 0x04)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 0x0C)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserFileStreamWriteBytesResponse response = new UserFileStreamWriteBytesResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }


                // Any byte past the version int causes the reply to be refused.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        Message IResponse.ToMessage(int contextKey)
        {
            byte[] buffer = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != buffer.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            // Uses the same routing codes as the request, so the reply passes this class's
            // CreateFrom.
            return new Message(new RoutingKey(4, 12, contextKey), buffer);
        }
        private int getMessageDataSize()
        {
            return 0
                + sizeof(int)
                ;
        }
    }
}
