/*
 * Carries the file name that answers a GetFileNameRequest, in a Message routed with opcode 6,
 * subcode 19. The name is held as UTF-8 bytes and exposed as FileName_String. ToMessage writes the
 * version stamp, the byte length and the bytes into a buffer sized by getMessageDataSize.
 * CreateFrom is called from the request's CreateResponse; it reads the same fields and rejects a
 * payload it does not consume exactly.
 */
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    using Garvaren.Automation1.Communication.ClientServer;

    public sealed class GetFileNameResponse : IResponse
    {
        /// <summary>
        /// Empty until set, so it never holds null.
        /// </summary>
        internal byte[] FileName { get; set; } = new byte[0];
        
        private GetFileNameResponse()
        {
        }

        /// <summary>
        /// A null fileName makes the UTF-8 encoding throw.
        /// </summary>
        public GetFileNameResponse(string fileName)
        {
            FileName_String = fileName;
        }

        /// <summary>
        /// Accessor for number of elements in FileName.
        /// </summary>
        internal int FileName_Length
        {
            get
            {
                // Byte count after UTF-8 encoding, the value written as the length prefix.
                return FileName.Length;
            }
        }
        
        /// <summary>
        /// Accessor for a string containing the characters stored as bytes in FileName.
        /// </summary>
        public string FileName_String
        {
            get
            {
                // Decoded each time it is read; malformed bytes become replacement characters.
                return System.Text.Encoding.UTF8.GetString(FileName);
            }
            internal set
            {
                FileName = System.Text.Encoding.UTF8.GetBytes(value);
            }
        }
        
        internal static GetFileNameResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            
            if (message.RoutingKey.Opcode != 6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            
            if (message.RoutingKey.Subcode != 19)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            GetFileNameResponse result = new GetFileNameResponse();
            
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                int tmpVersion = reader.ReadInt32();
                
                if (tmpVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                // A length prefix, then that many name bytes; a zero length yields an empty name.
                result.FileName = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                SerializationHelper.DeserializeArray(result.FileName, () => reader.ReadByte());
                // Extra trailing bytes fail here; too few bytes fail earlier in the reader.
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
                writer.Write(FileName_Length);
                SerializationHelper.SerializeArray(FileName, serialize_value => writer.Write(serialize_value));
                if (writer.BaseStream.Position != resultData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            
            return new Message(new RoutingKey(6, 19, contextKey), resultData);
        }
        
        /// <summary>
        /// 4 for the version plus 4 for the length plus the name bytes; "a.txt" gives 13.
        /// </summary>
        private int getMessageDataSize()
        {
            int size = 0;
            size += 4;
            size += 4;
            size += FileName_Length;
            return size;
        }

        /// <summary>
        /// Same value as GetFileNameRequest.RequestVersion, compared against the first int read.
        /// </summary>
        internal static readonly int RequestVersion = 1481402955;
    }
}
