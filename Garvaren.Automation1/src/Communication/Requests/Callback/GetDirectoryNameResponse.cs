/*
 * Carries the directory name returned for a GetDirectoryNameRequest, routed with the same opcode
 * 6, subcode 21. The name is stored as UTF-8 bytes and exposed through DirectoryName_String.
 * ToMessage writes the version stamp, the byte length and the bytes into a buffer sized by
 * getMessageDataSize. CreateFrom is reached from the request's CreateResponse; it reads the same
 * fields back and requires the whole payload to be used.
 */
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    using Garvaren.Automation1.Communication.ClientServer;

    public sealed class GetDirectoryNameResponse : IResponse
    {
        /// <summary>
        /// Starts empty so it is never null before CreateFrom or the setter assigns it.
        /// </summary>
        internal byte[] DirectoryName { get; set; } = new byte[0];
        
        private GetDirectoryNameResponse()
        {
        }

        /// <summary>
        /// A null directoryName makes the UTF-8 encoding throw.
        /// </summary>
        public GetDirectoryNameResponse(string directoryName)
        {
            DirectoryName_String = directoryName;
        }

        /// <summary>
        /// Accessor for number of elements in DirectoryName.
        /// </summary>
        internal int DirectoryName_Length
        {
            get
            {
                // Byte count after encoding, the value written as the length prefix.
                return DirectoryName.Length;
            }
        }
        
        /// <summary>
        /// Accessor for a string containing the characters stored as bytes in DirectoryName.
        /// </summary>
        public string DirectoryName_String
        {
            get
            {
                // Decoded again on every read; malformed bytes from a received payload become
                // replacement characters.
                return System.Text.Encoding.UTF8.GetString(DirectoryName);
            }
            internal set
            {
                DirectoryName = System.Text.Encoding.UTF8.GetBytes(value);
            }
        }
        
        internal static GetDirectoryNameResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            
            if (message.RoutingKey.Opcode != 6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            
            if (message.RoutingKey.Subcode != 21)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            GetDirectoryNameResponse result = new GetDirectoryNameResponse();
            
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                int tmpVersion = reader.ReadInt32();
                
                if (tmpVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                // A length prefix, then that many bytes; an empty name arrives as a zero length
                // with no bytes.
                result.DirectoryName = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                SerializationHelper.DeserializeArray(result.DirectoryName, () => reader.ReadByte());
                // Extra bytes after the name fail here; a truncated name fails earlier in the
                // reader.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }
        
        Message IResponse.ToMessage(int contextKey)
        {
            byte[] resultData = new byte[getMessageDataSize()];
            
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(resultData)))
            {
                writer.Write(RequestVersion);
                writer.Write(DirectoryName_Length);
                SerializationHelper.SerializeArray(DirectoryName, serialize_value => writer.Write(serialize_value));
                if (writer.BaseStream.Position != resultData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            
            return new Message(new RoutingKey(6, 21, contextKey), resultData);
        }
        
        /// <summary>
        /// 4 for the version plus 4 for the length plus the name bytes; "logs" gives 12.
        /// </summary>
        private int getMessageDataSize()
        {
            int size = 0;
            size += 4;
            size += 4;
            size += DirectoryName_Length;
            return size;
        }

        /// <summary>
        /// Same value as GetDirectoryNameRequest.RequestVersion, checked as the first int of the
        /// payload.
        /// </summary>
        internal static readonly int RequestVersion = 1833394900;
    }
}
