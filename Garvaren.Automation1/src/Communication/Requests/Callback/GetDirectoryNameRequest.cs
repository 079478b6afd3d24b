/*
 * Encodes a request for the directory name at an index under a base file and a relative path,
 * carried in a Message routed with opcode 6, subcode 21. The paths are UTF-8 byte arrays exposed
 * as strings, and Index is a 4-byte int. ToMessage sizes the buffer with getMessageDataSize and
 * writes the version, the two length-prefixed paths and Index in that order. CreateFrom reads the
 * same order and requires the buffer to be consumed exactly. GetDirectoryNameResponse decodes
 * replies through CreateResponse.
 */
using System;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    using Garvaren.Automation1.Communication.ClientServer;

    public sealed class GetDirectoryNameRequest : IRequest<GetDirectoryNameResponse>
    {
        /// <summary>
        /// Empty by default, so CreateFrom and ToMessage never see a null array.
        /// </summary>
        internal byte[] RootedUserBaseFile { get; set; } = new byte[0];
        internal byte[] RelativeUserPath { get; set; } = new byte[0];
        
        private GetDirectoryNameRequest()
        {
        }

        /// <summary>
        /// Index is stored as given; a null path makes the UTF-8 encoding throw.
        /// </summary>
        public GetDirectoryNameRequest(string rootedUserBaseFile, string relativeUserPath, int index)
        {
            RootedUserBaseFile_String = rootedUserBaseFile;
            RelativeUserPath_String = relativeUserPath;
            Index = index;
        }
        
        /// <summary>
        /// Accessor for number of elements in RootedUserBaseFile.
        /// </summary>
        internal int RootedUserBaseFile_Length
        {
            get
            {
                // UTF-8 byte count, which is the length prefix written on the wire, not the
                // character count.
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
        
        public int Index { get; internal set; }

        internal static GetDirectoryNameRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            
            // Subcode 21 separates this request from the file-name request (19) and the directory
            // count (20), which share opcode 6.
            if (message.RoutingKey.Opcode != 6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            
            if (message.RoutingKey.Subcode != 21)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            GetDirectoryNameRequest result = new GetDirectoryNameRequest();
            
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The version stamp comes first; a mismatch throws before any field is parsed.
                int tmpVersion = reader.ReadInt32();
                
                if (tmpVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                // Base file, then relative path, each as a length prefix and that many bytes, the
                // order ToMessage writes.
                result.RootedUserBaseFile = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                SerializationHelper.DeserializeArray(result.RootedUserBaseFile, () => reader.ReadByte());
                result.RelativeUserPath = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                SerializationHelper.DeserializeArray(result.RelativeUserPath, () => reader.ReadByte());
                // Index is the last field, a 4-byte int.
                result.Index = reader.ReadInt32();
                // Unread bytes after Index mean the layout differs; a short payload throws from
                // the reader instead.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }
        
        GetDirectoryNameResponse IRequest<GetDirectoryNameResponse>.CreateResponse(Message message)
        {
            return GetDirectoryNameResponse.CreateFrom(message);
        }
        
        /// <summary>
        /// Same decoding as the typed CreateResponse, for callers holding only IRequest.
        /// </summary>
        IResponse IRequest.CreateResponse(Message message)
        {
            return GetDirectoryNameResponse.CreateFrom(message);
        }
        
        /// <summary>
        /// The buffer is exactly sized: overrunning it throws from the fixed MemoryStream, and the
        /// check below catches a short write.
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
                writer.Write(Index);
                if (writer.BaseStream.Position != resultData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            
            return new Message(new RoutingKey(6, 21, contextKey), resultData);
        }
        
        /// <summary>
        /// Kept in step with ToMessage: 4 for the version, 4 plus the base bytes, 4 plus the path
        /// bytes and 4 for the index. Base "a.txt" (5 bytes) and an empty path give 4+4+5+4+0+4 =
        /// 21.
        /// </summary>
        private int getMessageDataSize()
        {
            int size = 0;
            size += 4;
            size += 4;
            size += RootedUserBaseFile_Length;
            size += 4;
            size += RelativeUserPath_Length;
            size += 4;
            return size;
        }

        /// <summary>
        /// Written first and checked on read; GetDirectoryNameResponse uses the same value.
        /// </summary>
        internal static readonly int RequestVersion = 1833394900;
    }
}
