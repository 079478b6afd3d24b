/*
 * Carries a request for a set of user files, each given as a length-prefixed byte path, and a set
 * of configuration file types, and converts it to and from a Message's binary payload. ToMessage
 * first sizes the buffer with getMessageDataSize, then writes the version, each array's count and
 * its elements in a fixed order. CreateFrom reads that order back, checking the routing codes, the
 * version, every length through readArrayLength, and that the whole buffer was consumed. The reply
 * is decoded by GetFilesResponse.CreateFrom through either CreateResponse implementation.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed class GetFilesRequest : IRequest<GetFilesResponse>
    {
        /// <summary>
        /// Written first in every payload and compared on decode. GetFilesResponse holds the same
        /// value, so both classes and the peer must change together.
        /// </summary>
        internal static readonly int RequestVersion = -1454369005;
        
        /// <summary>
        /// Each entry's Value byte array is written after its own 4-byte length. It defaults to
        /// empty, so an instance filled by CreateFrom with no paths still serializes a count of
        /// zero.
        /// </summary>
        public StringValue[]  RootedUserFilePaths { get; internal set; } = new StringValue[0]; 
        
        /// <summary>
        /// Each entry goes on the wire as its Value cast to a 4-byte int.
        /// </summary>
        public ConfigurationFileTypeValue[]  ConfigurationFileTypes { get; internal set; } = new ConfigurationFileTypeValue[0]; 


        /// <summary>
        /// Used only by CreateFrom, which starts from the empty default arrays and replaces them
        /// from the payload.
        /// </summary>
        private GetFilesRequest()
        {   
        }

        /// <summary>
        /// Neither array may be null, because the _Length properties read .Length during ToMessage
        /// and would throw.
        /// </summary>
        public GetFilesRequest(
            StringValue[] rootedUserFilePaths, 
            ConfigurationFileTypeValue[] configurationFileTypes )
        {
            RootedUserFilePaths = rootedUserFilePaths;
            ConfigurationFileTypes = configurationFileTypes;
            
        }


        internal int RootedUserFilePaths_Length
        {
            get { return RootedUserFilePaths.Length; }
        }

        internal int ConfigurationFileTypes_Length
        {
            get { return ConfigurationFileTypes.Length; }
        }



        /// <summary>
        /// Must mirror ToMessage byte for byte. For example, two paths of 5 and 3 bytes plus one
        /// file type give 12 fixed + 2×4 path prefixes + 8 path bytes + 1×4 = 32 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            int result =   
                4 + // RequestVersion
                4 + // RootedUserFilePaths_Length
                4;  // ConfigurationFileTypes_Length
                
            result += 4 * RootedUserFilePaths_Length; // + RootedUserFilePaths_Length * RootedUserFilePaths_Length_Length
            for(int index = 0; index < RootedUserFilePaths_Length; ++index)
            {
                result += RootedUserFilePaths[index].Value_Length;
            }
            result += 4 * ConfigurationFileTypes_Length;

            return result;
        }
                
        /// <summary>
        /// Rejects a negative count or one larger than the bytes left, so a corrupt prefix cannot
        /// cause a huge allocation. For example, a 20-byte buffer read up to position 8 allows at
        /// most 12. For the struct arrays this is only an upper bound, since each element takes at
        /// least 4 bytes.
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

        internal static GetFilesRequest CreateFrom(Message message)
        {
            if(message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // Opcode 4 with subcode 5 is the pair ToMessage writes, so a message routed for
            // another request is refused before any parsing.
            if(message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            
            if(message.RoutingKey.Subcode != 5)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var result = new GetFilesRequest();
    
            using(var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var requestVersion = reader.ReadInt32();
                if(requestVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The read order must match ToMessage: the path count, then each path's length and
                // bytes, then the file type count and values.
                result.RootedUserFilePaths = SerializationHelper.CreateArray( readArrayLength(reader), () => {return new StringValue();} );
                for( int structIndex = 0 ; structIndex < result.RootedUserFilePaths_Length ; ++structIndex )
                {
                    result.RootedUserFilePaths[structIndex].Value = SerializationHelper.CreateArray( readArrayLength(reader), () => {return default(byte);} );
                    SerializationHelper.DeserializeArray(result.RootedUserFilePaths[structIndex].Value, () => {return reader.ReadByte();} );
                
                }
                result.ConfigurationFileTypes = SerializationHelper.CreateArray( readArrayLength(reader), () => {return new ConfigurationFileTypeValue();} );
                for( int structIndex = 0 ; structIndex < result.ConfigurationFileTypes_Length ; ++structIndex )
                {
                    result.ConfigurationFileTypes[structIndex].Value = (ConfigurationFileType) reader.ReadInt32();  
                }



                // Trailing bytes after the last field mean the layout disagrees with the sender,
                // so decoding fails instead of ignoring them. A short buffer already fails
                // earlier, when BinaryReader reaches the end of the stream.
                var finalStreamPosition = reader.BaseStream.Position;
                var bufferSize = message.Data.Length;
                if(finalStreamPosition != bufferSize)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }
        
        /// <summary>
        /// Both CreateResponse implementations decode the reply with GetFilesResponse.CreateFrom,
        /// which checks the same routing pair and version.
        /// </summary>
        GetFilesResponse IRequest<GetFilesResponse>.CreateResponse(Message message)
        {
            return GetFilesResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return GetFilesResponse.CreateFrom(message);
        }
        
        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer is allocated at exactly the computed size. A MemoryStream over a fixed
            // array cannot grow, so writing more than getMessageDataSize predicted throws, and
            // writing less is caught by the position check below.
            var buffer = new byte[getMessageDataSize()];

            using(var writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                writer.Write(RequestVersion);

                writer.Write(RootedUserFilePaths_Length);
                for( int structIndex = 0 ; structIndex < RootedUserFilePaths_Length ; ++structIndex )
                {
                    writer.Write(RootedUserFilePaths[structIndex].Value_Length);
                    SerializationHelper.SerializeArray(RootedUserFilePaths[structIndex].Value, serialize_value => { writer.Write(serialize_value); } );
                
                }
                writer.Write(ConfigurationFileTypes_Length);
                for( int structIndex = 0 ; structIndex < ConfigurationFileTypes_Length ; ++structIndex )
                {
                    writer.Write((int) ConfigurationFileTypes[structIndex].Value);
                }
    
                var finalStreamPosition = writer.BaseStream.Position;
                var bufferSize = buffer.Length;
                if(finalStreamPosition != bufferSize)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            
            // contextKey is placed into the routing key unchanged, next to the same opcode and
            // subcode that CreateFrom checks.
            return new Message(new RoutingKey(4, 5, contextKey), buffer);
        }
    }
}
