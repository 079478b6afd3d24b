/*
 * Encodes a query for a directory count under a base file and a relative path, with a recursion
 * flag, as the payload of a Message routed with opcode 6, subcode 20. Both paths are held as UTF-8
 * bytes and exposed as strings. ToMessage sizes the buffer with getMessageDataSize and writes the
 * version, each path as a length and its bytes, then the flag. CreateFrom reads the same sequence
 * back and requires the whole buffer to be consumed. DirectoryCountResponse decodes the answering
 * count through CreateResponse.
 */
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    using Garvaren.Automation1.Communication.ClientServer;

    public sealed class DirectoryCountRequest : IRequest<DirectoryCountResponse>
    {
        /// <summary>
        /// Both path arrays start empty so an instance never holds null; the strings are set
        /// through the _String accessors.
        /// </summary>
        internal byte[] RootedUserBaseFile { get; set; } = new byte[0];
        internal byte[] RelativeUserPath { get; set; } = new byte[0];
        
        private DirectoryCountRequest()
        {
        }

        /// <summary>
        /// Passing null for either path makes the UTF-8 encoding throw.
        /// </summary>
        public DirectoryCountRequest(string rootedUserBaseFile, string relativeUserPath, bool isRecursive)
        {
            RootedUserBaseFile_String = rootedUserBaseFile;
            RelativeUserPath_String = relativeUserPath;
            IsRecursive = isRecursive;
        }
        
        /// <summary>
        /// Accessor for number of elements in RootedUserBaseFile.
        /// </summary>
        internal int RootedUserBaseFile_Length
        {
            get
            {
                // Byte count after UTF-8 encoding, which is what goes on the wire; a path such as
                // "données" counts 8, not 7.
                return RootedUserBaseFile.Length;
            }
        }
        
        /// <summary>
        /// Accessor for a string containing the characters stored as bytes in RootedUserBaseFile.
        /// </summary>
        public string RootedUserBaseFile_String
        {
            get
            {
                return System.Text.Encoding.UTF8.GetString(RootedUserBaseFile);
            }
            internal set
            {
                RootedUserBaseFile = System.Text.Encoding.UTF8.GetBytes(value);
            }
        }
        
        /// <summary>
        /// Accessor for number of elements in RelativeUserPath.
        /// </summary>
        internal int RelativeUserPath_Length
        {
            get
            {
                return RelativeUserPath.Length;
            }
        }
        
        /// <summary>
        /// Accessor for a string containing the characters stored as bytes in RelativeUserPath.
        /// </summary>
        public string RelativeUserPath_String
        {
            get
            {
                return System.Text.Encoding.UTF8.GetString(RelativeUserPath);
            }
            internal set
            {
                RelativeUserPath = System.Text.Encoding.UTF8.GetBytes(value);
            }
        }
        
        public bool IsRecursive { get; internal set; }

        internal static DirectoryCountRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            
            // Opcode 6 with subcode 20 identifies this request; ToMessage writes the same key and
            // DirectoryCountResponse checks it.
            if (message.RoutingKey.Opcode != 6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            
            if (message.RoutingKey.Subcode != 20)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            DirectoryCountRequest result = new DirectoryCountRequest();
            
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                int tmpVersion = reader.ReadInt32();
                
                // A leading int other than RequestVersion stops decoding before any path bytes are
                // read.
                if (tmpVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                // Paths are read as a length prefix and then the bytes, base file first, matching
                // the write order in ToMessage.
                result.RootedUserBaseFile = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                SerializationHelper.DeserializeArray(result.RootedUserBaseFile, () => reader.ReadByte());
                result.RelativeUserPath = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                SerializationHelper.DeserializeArray(result.RelativeUserPath, () => reader.ReadByte());
                // Any nonzero byte counts as recursive; ToMessage writes 255.
                if (reader.ReadByte() == 0)
                {
                    result.IsRecursive = false;
                }
                else
                {
                    result.IsRecursive = true;
                }

                // Bytes left over mean the payload holds more than this layout; a short payload
                // throws earlier from the reader.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }
        
        DirectoryCountResponse IRequest<DirectoryCountResponse>.CreateResponse(Message message)
        {
            return DirectoryCountResponse.CreateFrom(message);
        }
        
        /// <summary>
        /// Untyped path for callers holding only IRequest; it decodes the same way as the typed
        /// form above.
        /// </summary>
        IResponse IRequest.CreateResponse(Message message)
        {
            return DirectoryCountResponse.CreateFrom(message);
        }
        
        /// <summary>
        /// The buffer is exactly sized: a MemoryStream over a fixed array throws if writes run past
        /// its end, and the check below catches a short write.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            byte[] resultData = new byte[getMessageDataSize()];
            
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(resultData)))
            {
                writer.Write(RequestVersion);
                writer.Write(RootedUserBaseFile_Length);
                SerializationHelper.SerializeArray(RootedUserBaseFile, serialize_value => writer.Write(serialize_value));
                writer.Write(RelativeUserPath_Length);
                SerializationHelper.SerializeArray(RelativeUserPath, serialize_value => writer.Write(serialize_value));
                // The flag takes one byte, 0 for false and 255 for true.
                if (!IsRecursive)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)255);
                }
                
                if (writer.BaseStream.Position != resultData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            
            return new Message(new RoutingKey(6, 20, contextKey), resultData);
        }
        
        /// <summary>
        /// Must match ToMessage: 4 for the version, 4 plus the base file bytes, 4 plus the path
        /// bytes and 1 for the flag. Base "a.txt" (5 bytes) and path "sub" (3 bytes) give
        /// 4+4+5+4+3+1 = 21.
        /// </summary>
        private int getMessageDataSize()
        {
            int size = 0;
            size += 4;
            size += 4;
            size += RootedUserBaseFile_Length;
            size += 4;
            size += RelativeUserPath_Length;
            size += 1;
            return size;
        }

        /// <summary>
        /// Placed first in each payload; DirectoryCountResponse uses the same value.
        /// </summary>
        internal static readonly int RequestVersion = -490137691;
    }
}
