/*
 * Encodes a request for the file name at an index under a base file and a relative path, carried
 * in a Message routed with opcode 6, subcode 19. Paths are kept as UTF-8 bytes and exposed as
 * strings, and Index is a 4-byte int. ToMessage writes the version, both length-prefixed paths and
 * Index into a buffer sized by getMessageDataSize. CreateFrom reads them in the same order, so all
 * three must change together. GetFileNameResponse decodes the answer through CreateResponse.
 */
using System;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    using Garvaren.Automation1.Communication.ClientServer;

    public sealed class GetFileNameRequest : IRequest<GetFileNameResponse>
    {
        /// <summary>
        /// Both arrays start empty and are replaced through the _String setters or by CreateFrom.
        /// </summary>
        internal byte[] RootedUserBaseFile { get; set; } = new byte[0];
        internal byte[] RelativeUserPath { get; set; } = new byte[0];
        
        private GetFileNameRequest()
        {
        }

        /// <summary>
        /// A null path makes the UTF-8 encoding throw; Index is kept as passed.
        /// </summary>
        public GetFileNameRequest(string rootedUserBaseFile, string relativeUserPath, int index)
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
                // Counted in UTF-8 bytes, as written in the length prefix.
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

        internal static GetFileNameRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            
            if (message.RoutingKey.Opcode != 6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            
            // Subcode 19 is this request's key under opcode 6; GetFileNameResponse checks the same
            // pair.
            if (message.RoutingKey.Subcode != 19)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            GetFileNameRequest result = new GetFileNameRequest();
            
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                int tmpVersion = reader.ReadInt32();
                
                if (tmpVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                // Paths are read base file first, each as a length prefix and its bytes, mirroring
                // ToMessage.
                result.RootedUserBaseFile = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                SerializationHelper.DeserializeArray(result.RootedUserBaseFile, () => reader.ReadByte());
                result.RelativeUserPath = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                SerializationHelper.DeserializeArray(result.RelativeUserPath, () => reader.ReadByte());
                // Index follows the paths as a 4-byte int; reading must then end exactly at the
                // end of the buffer.
                result.Index = reader.ReadInt32();
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }
        
        /// <summary>
        /// Both CreateResponse forms hand the reply message to GetFileNameResponse.CreateFrom.
        /// </summary>
        GetFileNameResponse IRequest<GetFileNameResponse>.CreateResponse(Message message)
        {
            return GetFileNameResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message)
        {
            return GetFileNameResponse.CreateFrom(message);
        }
        
        /// <summary>
        /// The fixed-size MemoryStream throws on any write past getMessageDataSize, and the
        /// position check below catches a write that stops short.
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
            
            return new Message(new RoutingKey(6, 19, contextKey), resultData);
        }
        
        /// <summary>
        /// Matches ToMessage: 4 for the version, 4 plus the base bytes, 4 plus the path bytes and 4
        /// for the index. Base "base" (4 bytes) and path "x" (1 byte) give 4+4+4+4+1+4 = 21.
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
        /// First field of every payload; GetFileNameResponse holds the same value.
        /// </summary>
        internal static readonly int RequestVersion = 1481402955;
    }
}
