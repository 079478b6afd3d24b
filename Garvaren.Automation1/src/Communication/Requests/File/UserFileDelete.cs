/*
 * Encodes and decodes a delete request that carries a rooted base path and a relative path as
 * UTF-8 bytes, and its empty reply, as binary messages under opcode 4 and subcode 13. ToMessage
 * writes the version int, then each field's byte count followed by its bytes, into a buffer sized
 * by getMessageDataSize. CreateFrom reverses this on the receiving side, checking the routing
 * codes, the version and that all data was consumed. A reply is decoded by
 * UserFileDeleteResponse.CreateFrom through the request's CreateResponse and holds only the
 * version int.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed class UserFileDeleteRequest :
        IRequest<UserFileDeleteResponse>
    {
        /// <summary>
        /// First int of every body; a peer that sends a different value is refused in CreateFrom
        /// with a version mismatch.
        /// </summary>
        internal readonly static int RequestVersion = 1858315061;
        internal byte[] RootedBaseFile { get; set; } = new byte[0];
        internal byte[] RelativePath { get; set; } = new byte[0];

        /// <summary>
        /// Only CreateFrom uses this constructor; the empty-array defaults stand until it reads the
        /// fields.
        /// </summary>
        private UserFileDeleteRequest() { }

        /// <summary>
        /// A null argument throws from Encoding.GetBytes. An empty string gives a zero-length field
        /// that still gets its 4-byte prefix.
        /// </summary>
        public UserFileDeleteRequest(string rootedBaseFile, string relativePath)
        {
            RootedBaseFile_String = rootedBaseFile;
            RelativePath_String = relativePath;
        }

        /// <summary>
        /// The byte count of the UTF-8 form, which can exceed the string's character count, for
        /// example with accented letters.
        /// </summary>
        internal int RootedBaseFile_Length => RootedBaseFile.Length;
        public string RootedBaseFile_String
        {
            get
            {
                return System.Text.Encoding.UTF8.GetString(RootedBaseFile);
            }
            internal set
            {
                RootedBaseFile = System.Text.Encoding.UTF8.GetBytes(value);
            }
        }

        internal int RelativePath_Length => RelativePath.Length;
        public string RelativePath_String
        {
            get
            {
                return System.Text.Encoding.UTF8.GetString(RelativePath);
            }
            internal set
            {
                RelativePath = System.Text.Encoding.UTF8.GetBytes(value);
            }
        }

        /// <summary>
        /// Throws for a null message, a routing key other than 0x04/0x0D, a different version, or
        /// data left after the two fields.
        /// </summary>
        internal static UserFileDeleteRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 0x04)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 0x0D)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserFileDeleteRequest request = new UserFileDeleteRequest();
            // If the data is shorter than 4 bytes, ReadInt32 throws EndOfStreamException before
            // the version check.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The base file is read before the relative path, matching the write order in
                // ToMessage. Swapping either side would mix the two paths without error while the
                // lengths still add up.
                request.RootedBaseFile = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), ()=> { return new byte(); } );
                SerializationHelper.DeserializeArray(request.RootedBaseFile, () => reader.ReadByte());

                request.RelativePath = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), ()=> { return new byte(); } );
                SerializationHelper.DeserializeArray(request.RelativePath, () => reader.ReadByte());

                // Refuses trailing bytes that the two fields do not account for.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Both interface forms decode the reply through the same factory.
        /// </summary>
        UserFileDeleteResponse IRequest<UserFileDeleteResponse>.CreateResponse(Message message)
        {
            return UserFileDeleteResponse.CreateFrom(message);
        }
        IResponse IRequest.CreateResponse(Message message)
        {
            return UserFileDeleteResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            // The size is fixed before writing. Overrunning the non-growable MemoryStream throws
            // NotSupportedException, and falling short is caught by the position check below.
            byte[] buffer = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                writer.Write(RequestVersion);
                writer.Write(RootedBaseFile_Length);
                SerializationHelper.SerializeArray(RootedBaseFile, serialize_value => writer.Write(serialize_value));
                writer.Write(RelativePath_Length);
                SerializationHelper.SerializeArray(RelativePath, serialize_value => writer.Write(serialize_value));
                if (writer.BaseStream.Position != buffer.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            // Codes 4 and 13 are the decimal form of the 0x04 and 0x0D that both CreateFrom
            // methods require.
            return new Message(new RoutingKey(4, 13, contextKey), buffer);
        }
        /// <summary>
        /// Counts the version, the first prefix, the base bytes plus the second prefix, then the
        /// path bytes. For "D:/u" and "log.txt" the total is 4+4+4+4+7 = 23 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            return 0
                + sizeof(int)
                + sizeof(int)
                + RootedBaseFile_Length + sizeof(int)
                + RelativePath_Length
                ;
        }

    }

    /// <summary>
    /// A reply with no fields: its body is only the version int, routed under opcode 0x04 and
    /// subcode 0x0D.
    /// </summary>
    public sealed class UserFileDeleteResponse :
        IResponse
    {
        internal readonly static int RequestVersion = 1858315061;
        public UserFileDeleteResponse() { }

        /// <summary>
        /// Applies the same null, routing-code and version checks as the request, with nothing
        /// after the version to read.
        /// </summary>
        internal static UserFileDeleteResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 0x04)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 0x0D)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserFileDeleteResponse response = new UserFileDeleteResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }


                // Any body longer than the 4-byte version is refused.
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
            // Uses the same routing codes as the request, so this class's CreateFrom accepts the
            // reply.
            return new Message(new RoutingKey(4, 13, contextKey), buffer);
        }
        /// <summary>
        /// A single int, so every reply body is exactly 4 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            return 0
                + sizeof(int)
                ;
        }
    }
}
