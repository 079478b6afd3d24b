/*
 * Carries the directory list returned for a ListDirectoriesRequest as an array of length-prefixed
 * byte strings, and converts it to and from a Message payload. ToMessage sizes the buffer with
 * getMessageDataSize, then writes the version, the entry count, and each entry's length and bytes.
 * CreateFrom checks the routing codes and version, reads the same sequence with every count
 * bounded by readArrayLength, and fails unless the buffer is consumed exactly.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed class ListDirectoriesResponse : IResponse
    {
        /// <summary>
        /// Same value as ListDirectoriesRequest.RequestVersion; a reply carrying any other value is
        /// rejected.
        /// </summary>
        internal static readonly int RequestVersion = 477008244;
        
        /// <summary>
        /// Each entry's Value bytes are written unchanged after a 4-byte length. The array must be
        /// non-null for ToMessage.
        /// </summary>
        public StringValue[]  UserDirectories { get; internal set; } = new StringValue[0]; 


        private ListDirectoriesResponse()
        {   
        }

        public ListDirectoriesResponse(
            StringValue[] userDirectories )
        {
            UserDirectories = userDirectories;
            
        }


        internal int UserDirectories_Length
        {
            get { return UserDirectories.Length; }
        }


        /// <summary>
        /// Each entry costs its 4-byte prefix plus its bytes. For example, entries of 4 and 7 bytes
        /// give 8 + 2×4 + 11 = 27.
        /// </summary>
        private int getMessageDataSize()
        {
            int result =   
                4 + // RequestVersion
                4;  // UserDirectories_Length
                
            result += 4 * UserDirectories_Length; // + UserDirectories_Length * UserDirectories_Length_Length
            for(int index = 0; index < UserDirectories_Length; ++index)
            {
                result += UserDirectories[index].Value_Length;
            }
            
            return result;
        }
                
        /// <summary>
        /// Bounds both the entry count and each entry's byte length by the bytes left, so a corrupt
        /// prefix fails before any allocation.
        /// </summary>
        private static int readArrayLength(BinaryReader reader)
        {
            var length = reader.ReadInt32();
            if(length < 0 || length > reader.BaseStream.Length - reader.BaseStream.Position)
            {
                throw new InvalidDataException("Array length exceeds the remaining buffer size.");
            }
            return length;
        }

        internal static ListDirectoriesResponse CreateFrom(Message message)
        {
            if(message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if(message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            
            // Checks the request's own routing pair, opcode 4 and subcode 4.
            if(message.RoutingKey.Subcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var result = new ListDirectoriesResponse();
    
            using(var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var requestVersion = reader.ReadInt32();
                if(requestVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Each entry is read as a length followed by that many bytes, in the order
                // ToMessage wrote them.
                result.UserDirectories = SerializationHelper.CreateArray( readArrayLength(reader), () => {return new StringValue();} );
                for( int structIndex = 0 ; structIndex < result.UserDirectories_Length ; ++structIndex )
                {
                    result.UserDirectories[structIndex].Value = SerializationHelper.CreateArray( readArrayLength(reader), () => {return default(byte);} );
                    SerializationHelper.DeserializeArray(result.UserDirectories[structIndex].Value, () => {return reader.ReadByte();} );
                
                }



                // Extra bytes after the last entry fail decoding.
                var finalStreamPosition = reader.BaseStream.Position;
                var bufferSize = message.Data.Length;
                if(finalStreamPosition != bufferSize)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }
        
        Message IResponse.ToMessage(int contextKey)
        {
            // The size is computed first so the fixed buffer matches the bytes written below; any
            // mismatch throws instead of producing a malformed payload.
            var buffer = new byte[getMessageDataSize()];

            using(var writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                writer.Write(RequestVersion);

                writer.Write(UserDirectories_Length);
                for( int structIndex = 0 ; structIndex < UserDirectories_Length ; ++structIndex )
                {
                    writer.Write(UserDirectories[structIndex].Value_Length);
                    SerializationHelper.SerializeArray(UserDirectories[structIndex].Value, serialize_value => { writer.Write(serialize_value); } );
                
                }
    
                var finalStreamPosition = writer.BaseStream.Position;
                var bufferSize = buffer.Length;
                if(finalStreamPosition != bufferSize)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            
            return new Message(new RoutingKey(4, 4, contextKey), buffer);
        }
    }
}
