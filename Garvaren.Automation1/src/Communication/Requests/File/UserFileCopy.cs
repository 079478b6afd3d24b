/*
 * Encodes and decodes a copy request that carries four UTF-8 path strings, and its empty reply, as
 * binary messages routed under opcode 4 and subcode 15. The constructor stores each string as
 * UTF-8 bytes. ToMessage sizes a buffer with getMessageDataSize, writes the version int, then each
 * field as a length prefix followed by its bytes, and wraps the buffer with the routing key. On
 * the receiving side, CreateFrom rebuilds the request after checking the routing codes, the
 * version and that every byte was consumed. The reply goes through CreateResponse into
 * UserFileCopyResponse.CreateFrom, and its body is only the same version int.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed class UserFileCopyRequest :
        IRequest<UserFileCopyResponse>
    {
        /// <summary>
        /// Written as the first int of every body and compared in CreateFrom; a peer that sends a
        /// different value gets a version mismatch exception.
        /// </summary>
        internal readonly static int RequestVersion = -1875069479;
        /// <summary>
        /// The four fields are held as raw UTF-8 bytes, so their serialized lengths are byte
        /// counts. The empty default keeps Length valid before any assignment.
        /// </summary>
        internal byte[] RootedSourceBaseFile { get; set; } = new byte[0];
        internal byte[] RelativeSourcePath { get; set; } = new byte[0];
        internal byte[] RootedDestinationBaseFile { get; set; } = new byte[0];
        internal byte[] RelativeDestinationPath { get; set; } = new byte[0];

        /// <summary>
        /// Only CreateFrom uses this constructor, and it overwrites every field from the message.
        /// </summary>
        private UserFileCopyRequest() { }

        /// <summary>
        /// Each argument is UTF-8 encoded at once through the internal setters. A null argument
        /// throws from Encoding.GetBytes, while an empty string gives a zero-length field that
        /// still gets its 4-byte prefix.
        /// </summary>
        public UserFileCopyRequest(string rootedSourceBaseFile, string relativeSourcePath, string rootedDestinationBaseFile, string relativeDestinationPath)
        {
            RootedSourceBaseFile_String = rootedSourceBaseFile;
            RelativeSourcePath_String = relativeSourcePath;
            RootedDestinationBaseFile_String = rootedDestinationBaseFile;
            RelativeDestinationPath_String = relativeDestinationPath;
        }

        /// <summary>
        /// Counts bytes, not characters: "café" is 4 characters but 5 UTF-8 bytes, and 5 is the
        /// value written as the prefix.
        /// </summary>
        internal int RootedSourceBaseFile_Length => RootedSourceBaseFile.Length;
        /// <summary>
        /// Decodes the stored bytes on each read, so every call builds a new string.
        /// </summary>
        public string RootedSourceBaseFile_String
        {
            get
            {
                return System.Text.Encoding.UTF8.GetString(RootedSourceBaseFile);
            }
            internal set
            {
                RootedSourceBaseFile = System.Text.Encoding.UTF8.GetBytes(value);
            }
        }

        internal int RelativeSourcePath_Length => RelativeSourcePath.Length;
        public string RelativeSourcePath_String
        {
            get
            {
                return System.Text.Encoding.UTF8.GetString(RelativeSourcePath);
            }
            internal set
            {
                RelativeSourcePath = System.Text.Encoding.UTF8.GetBytes(value);
            }
        }

        /// <summary>
        /// The destination fields follow the same byte-count rule and are written after both source
        /// fields.
        /// </summary>
        internal int RootedDestinationBaseFile_Length => RootedDestinationBaseFile.Length;
        public string RootedDestinationBaseFile_String
        {
            get
            {
                return System.Text.Encoding.UTF8.GetString(RootedDestinationBaseFile);
            }
            internal set
            {
                RootedDestinationBaseFile = System.Text.Encoding.UTF8.GetBytes(value);
            }
        }

        internal int RelativeDestinationPath_Length => RelativeDestinationPath.Length;
        public string RelativeDestinationPath_String
        {
            get
            {
                return System.Text.Encoding.UTF8.GetString(RelativeDestinationPath);
            }
            internal set
            {
                RelativeDestinationPath = System.Text.Encoding.UTF8.GetBytes(value);
            }
        }

        /// <summary>
        /// Throws on a null message, on a routing key other than opcode 0x04 with subcode 0x0F, on
        /// a version mismatch, or when data is left over after the four fields.
        /// </summary>
        internal static UserFileCopyRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 0x04)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 0x0F)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserFileCopyRequest request = new UserFileCopyRequest();
            // If the data is shorter than the 4-byte version, ReadInt32 throws
            // EndOfStreamException before any field is read.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The fields must be read in the same order that ToMessage writes them: source
                // base, source path, destination base, destination path. Reordering either side
                // would swap paths without an error as long as the lengths still add up.
                request.RootedSourceBaseFile = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), ()=> { return new byte(); } );
                SerializationHelper.DeserializeArray(request.RootedSourceBaseFile, () => reader.ReadByte());

                request.RelativeSourcePath = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), ()=> { return new byte(); } );
                SerializationHelper.DeserializeArray(request.RelativeSourcePath, () => reader.ReadByte());

                request.RootedDestinationBaseFile = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), ()=> { return new byte(); } );
                SerializationHelper.DeserializeArray(request.RootedDestinationBaseFile, () => reader.ReadByte());

                request.RelativeDestinationPath = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), ()=> { return new byte(); } );
                SerializationHelper.DeserializeArray(request.RelativeDestinationPath, () => reader.ReadByte());

                // Catches trailing bytes, for example a 39-byte body for fields that account for
                // 38, which would otherwise be silently ignored.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Both CreateResponse forms call the same factory, so the typed and untyped interfaces
        /// decode a message the same way.
        /// </summary>
        UserFileCopyResponse IRequest<UserFileCopyResponse>.CreateResponse(Message message)
        {
            return UserFileCopyResponse.CreateFrom(message);
        }
        IResponse IRequest.CreateResponse(Message message)
        {
            return UserFileCopyResponse.CreateFrom(message);
        }

        /// <summary>
        /// contextKey passes unchanged into the routing key, alongside the fixed codes 4 and 15
        /// that CreateFrom checks as 0x04 and 0x0F.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer is sized exactly in advance. A MemoryStream over a fixed array cannot
            // grow, so writing more than getMessageDataSize counted throws NotSupportedException.
            byte[] buffer = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                writer.Write(RequestVersion);
                writer.Write(RootedSourceBaseFile_Length);
                SerializationHelper.SerializeArray(RootedSourceBaseFile, serialize_value => writer.Write(serialize_value));
                writer.Write(RelativeSourcePath_Length);
                SerializationHelper.SerializeArray(RelativeSourcePath, serialize_value => writer.Write(serialize_value));
                writer.Write(RootedDestinationBaseFile_Length);
                SerializationHelper.SerializeArray(RootedDestinationBaseFile, serialize_value => writer.Write(serialize_value));
                writer.Write(RelativeDestinationPath_Length);
                SerializationHelper.SerializeArray(RelativeDestinationPath, serialize_value => writer.Write(serialize_value));
                // Catches the opposite case, where fewer bytes were written than were counted and
                // the buffer would end in unused zeros.
                if (writer.BaseStream.Position != buffer.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(4, 15, contextKey), buffer);
        }
        /// <summary>
        /// The first sizeof(int) is the version and the second is the first length prefix; each
        /// "Length + sizeof(int)" adds a field's bytes plus the next prefix. For "C:/a", "b.txt",
        /// "C:/d" and "e.txt" the total is 4+4+4+4+5+4+4+4+5 = 38.
        /// </summary>
        private int getMessageDataSize()
        {
            return 0
                + sizeof(int)
                + sizeof(int)
                + RootedSourceBaseFile_Length + sizeof(int)
                + RelativeSourcePath_Length + sizeof(int)
                + RootedDestinationBaseFile_Length + sizeof(int)
                + RelativeDestinationPath_Length
                ;
        }

    }

    /// <summary>
    /// The reply has no fields of its own. It is valid when its body is exactly the 4-byte version
    /// int under opcode 0x04 and subcode 0x0F.
    /// </summary>
    public sealed class UserFileCopyResponse :
        IResponse
    {
        internal readonly static int RequestVersion = -1875069479;
        public UserFileCopyResponse() { }

        /// <summary>
        /// Reached through the request's CreateResponse. It refuses a null message, other routing
        /// codes, a different version, and any body longer than 4 bytes.
        /// </summary>
        internal static UserFileCopyResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 0x04)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 0x0F)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserFileCopyResponse response = new UserFileCopyResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }


                // With no fields to read, any byte past the version int means the body does not
                // match this reply's layout.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        /// <summary>
        /// Uses the same routing codes 4 and 15 as the request, so this class's CreateFrom accepts
        /// the resulting reply.
        /// </summary>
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
            return new Message(new RoutingKey(4, 15, contextKey), buffer);
        }
        /// <summary>
        /// Only the version int is counted, so every reply body is 4 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            return 0
                + sizeof(int)
                ;
        }
    }
}
