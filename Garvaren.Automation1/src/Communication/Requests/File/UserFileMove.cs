/*
 * Encodes and decodes a move request that carries source and destination paths, each as a rooted
 * base plus a relative part, and its empty reply, as binary messages under opcode 4 and subcode
 * 14. The public constructor turns the four strings into UTF-8 byte arrays. ToMessage lays them
 * out after a version int, each as a 4-byte length followed by its bytes, in a buffer sized by
 * getMessageDataSize. CreateFrom reads the same layout back, checking the routing codes, the
 * version and that no bytes remain. The reply, decoded through CreateResponse, carries only the
 * version int.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed class UserFileMoveRequest :
        IRequest<UserFileMoveResponse>
    {
        /// <summary>
        /// Leads every body and is compared on read; any other value makes CreateFrom throw a
        /// version mismatch.
        /// </summary>
        internal readonly static int RequestVersion = 1382748422;
        /// <summary>
        /// Stored as UTF-8 bytes so that ToMessage can write byte counts directly; the empty
        /// defaults keep every Length readable.
        /// </summary>
        internal byte[] RootedSourceBaseFile { get; set; } = new byte[0];
        internal byte[] RelativeSourcePath { get; set; } = new byte[0];
        internal byte[] RootedDestinationBaseFile { get; set; } = new byte[0];
        internal byte[] RelativeDestinationPath { get; set; } = new byte[0];

        /// <summary>
        /// Used by CreateFrom, which replaces each field with bytes read from the message.
        /// </summary>
        private UserFileMoveRequest() { }

        /// <summary>
        /// The strings are encoded through the internal setters in order. A null argument throws
        /// from Encoding.GetBytes before the request exists.
        /// </summary>
        public UserFileMoveRequest(string rootedSourceBaseFile, string relativeSourcePath, string rootedDestinationBaseFile, string relativeDestinationPath)
        {
            RootedSourceBaseFile_String = rootedSourceBaseFile;
            RelativeSourcePath_String = relativeSourcePath;
            RootedDestinationBaseFile_String = rootedDestinationBaseFile;
            RelativeDestinationPath_String = relativeDestinationPath;
        }

        /// <summary>
        /// A byte count, not a character count: "ü.txt" has 5 characters and 6 bytes, and 6 is what
        /// the prefix holds.
        /// </summary>
        internal int RootedSourceBaseFile_Length => RootedSourceBaseFile.Length;
        /// <summary>
        /// Each read decodes the stored bytes afresh into a new string.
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
        /// The destination fields follow the same UTF-8 byte rule and come after both source fields
        /// on the wire.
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
        /// Throws for a null message, a routing key other than 0x04/0x0E, a different version, or
        /// bytes left after the four fields.
        /// </summary>
        internal static UserFileMoveRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 0x04)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 0x0E)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserFileMoveRequest request = new UserFileMoveRequest();
            // Data shorter than the 4-byte version makes ReadInt32 throw EndOfStreamException.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The read order is source base, source path, destination base, destination path,
                // and it must match ToMessage. If the two disagree, paths are swapped without
                // error while the sizes still match.
                request.RootedSourceBaseFile = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), ()=> { return new byte(); } );
                SerializationHelper.DeserializeArray(request.RootedSourceBaseFile, () => reader.ReadByte());

                request.RelativeSourcePath = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), ()=> { return new byte(); } );
                SerializationHelper.DeserializeArray(request.RelativeSourcePath, () => reader.ReadByte());

                // The destination pair is read only after both source fields have consumed their
                // prefixes and bytes.
                request.RootedDestinationBaseFile = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), ()=> { return new byte(); } );
                SerializationHelper.DeserializeArray(request.RootedDestinationBaseFile, () => reader.ReadByte());

                request.RelativeDestinationPath = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), ()=> { return new byte(); } );
                SerializationHelper.DeserializeArray(request.RelativeDestinationPath, () => reader.ReadByte());

                // Refuses a body with more bytes than the four prefixes and their payloads account
                // for.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Both CreateResponse forms share one factory, so callers get the same result through
        /// either interface.
        /// </summary>
        UserFileMoveResponse IRequest<UserFileMoveResponse>.CreateResponse(Message message)
        {
            return UserFileMoveResponse.CreateFrom(message);
        }
        IResponse IRequest.CreateResponse(Message message)
        {
            return UserFileMoveResponse.CreateFrom(message);
        }

        /// <summary>
        /// The routing key combines the fixed codes 4 and 14 with the caller's contextKey, which is
        /// passed through unchanged.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            // The array is sized before writing and the MemoryStream over it cannot grow; writing
            // past the counted size throws NotSupportedException.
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
                // Catches an under-filled buffer, where the size count is larger than what was
                // actually written.
                if (writer.BaseStream.Position != buffer.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(4, 14, contextKey), buffer);
        }
        /// <summary>
        /// Counts the version, one prefix, then each field's bytes plus the prefix of the next
        /// field. For "C:/x", "a.bin", "C:/y" and "b.bin" the total is 4+4+4+4+5+4+4+4+5 = 38.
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
    /// Reply without fields. Its body must be exactly the version int under opcode 0x04 and subcode
    /// 0x0E.
    /// </summary>
    public sealed class UserFileMoveResponse :
        IResponse
    {
        internal readonly static int RequestVersion = 1382748422;
        public UserFileMoveResponse() { }

        /// <summary>
        /// Called from the request's CreateResponse. It applies the null, routing and version
        /// checks and then expects the body to end.
        /// </summary>
        internal static UserFileMoveResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 0x04)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 0x0E)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserFileMoveResponse response = new UserFileMoveResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }


                // Any byte after the version means the body does not match this reply's layout.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        /// <summary>
        /// Written with the same codes 4 and 14 as the request, so the reply passes this class's
        /// CreateFrom.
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
            return new Message(new RoutingKey(4, 14, contextKey), buffer);
        }
        /// <summary>
        /// Only the version is counted, giving a 4-byte body.
        /// </summary>
        private int getMessageDataSize()
        {
            return 0
                + sizeof(int)
                ;
        }
    }
}
