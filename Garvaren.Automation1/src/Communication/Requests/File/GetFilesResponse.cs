/*
 * Carries the files returned for a GetFilesRequest and converts them to and from a Message
 * payload. User files are held as path and content byte arrays, and configuration files as a type,
 * a set flag and content. ToMessage sizes the buffer with getMessageDataSize, then writes the
 * version, the user file count with each path and content length-prefixed, and the configuration
 * file count with each type, flag byte and length-prefixed content. CreateFrom checks the routing
 * codes and version, reads the same sequence back with every length bounded by readArrayLength,
 * and requires the buffer to be consumed exactly.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed class GetFilesResponse : IResponse
    {
        /// <summary>
        /// Equal to GetFilesRequest.RequestVersion; a reply is accepted only when it carries this
        /// value.
        /// </summary>
        internal static readonly int RequestVersion = -1454369005;
        
        /// <summary>
        /// Each UserFile contributes two length-prefixed byte arrays, RootedPath then Content, in
        /// that order.
        /// </summary>
        public UserFile[]  UserFiles { get; internal set; } = new UserFile[0]; 
        
        /// <summary>
        /// Each ConfigurationFile is written as a 4-byte type, a 1-byte flag and then
        /// length-prefixed Content.
        /// </summary>
        public ConfigurationFile[]  ConfigurationFiles { get; internal set; } = new ConfigurationFile[0]; 


        /// <summary>
        /// Used only by CreateFrom as the instance it fills.
        /// </summary>
        private GetFilesResponse()
        {   
        }

        /// <summary>
        /// Both arrays must be non-null, because ToMessage and getMessageDataSize read their
        /// lengths.
        /// </summary>
        public GetFilesResponse(
            UserFile[] userFiles, 
            ConfigurationFile[] configurationFiles )
        {
            UserFiles = userFiles;
            ConfigurationFiles = configurationFiles;
            
        }


        internal int UserFiles_Length
        {
            get { return UserFiles.Length; }
        }

        internal int ConfigurationFiles_Length
        {
            get { return ConfigurationFiles.Length; }
        }



        /// <summary>
        /// Each user file costs 4 + path bytes + 4 + content bytes. Each configuration file costs 9
        /// fixed bytes (the unary plus in the expression still sums to 4 + 1 + 4) plus its content.
        /// For example, one user file with a 10-byte path and 100-byte content, plus two
        /// configuration files with 0 and 20 content bytes, give 12 + 4 + 10 + 4 + 100 + 2×9 + 20 =
        /// 168.
        /// </summary>
        private int getMessageDataSize()
        {
            int result =   
                4 + // RequestVersion
                4 + // UserFiles_Length
                4;  // ConfigurationFiles_Length
                
            result += 4 * UserFiles_Length; // + UserFiles_Length * UserFiles_Length_Length
            for(int index = 0; index < UserFiles_Length; ++index)
            {
                result += UserFiles[index].RootedPath_Length;
                result += 4; // UserFiles[index].Content_Length
                result += UserFiles[index].Content_Length;
            }
            result += ( 4 +/* fileType */ + 1 /* IsSet */ + 4 /* Content_Length */ ) * ConfigurationFiles_Length;
            
            for(int index = 0; index < ConfigurationFiles_Length; ++index)
            {
                result += ConfigurationFiles[index].Content_Length;
            }

            return result;
        }
                
        /// <summary>
        /// Bounds each decoded count by the bytes remaining, so a negative or oversized prefix
        /// fails with InvalidDataException before CreateArray allocates.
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

        internal static GetFilesResponse CreateFrom(Message message)
        {
            if(message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // The reply uses the request's own routing pair, opcode 4 and subcode 5, so the same
            // values are checked here.
            if(message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            
            if(message.RoutingKey.Subcode != 5)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var result = new GetFilesResponse();
    
            using(var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var requestVersion = reader.ReadInt32();
                if(requestVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Each user file's path is read in full before its content's length prefix,
                // matching ToMessage's write order.
                result.UserFiles = SerializationHelper.CreateArray( readArrayLength(reader), () => {return new UserFile();} );
                for( int structIndex = 0 ; structIndex < result.UserFiles_Length ; ++structIndex )
                {
                    result.UserFiles[structIndex].RootedPath = SerializationHelper.CreateArray( readArrayLength(reader), () => {return default(byte);} );
                    SerializationHelper.DeserializeArray(result.UserFiles[structIndex].RootedPath, () => {return reader.ReadByte();} );
                
                    result.UserFiles[structIndex].Content = SerializationHelper.CreateArray( readArrayLength(reader), () => {return default(byte);} );
                    SerializationHelper.DeserializeArray(result.UserFiles[structIndex].Content, () => {return reader.ReadByte();} );
                
                }
                result.ConfigurationFiles = SerializationHelper.CreateArray( readArrayLength(reader), () => {return new ConfigurationFile();} );
                for( int structIndex = 0 ; structIndex < result.ConfigurationFiles_Length ; ++structIndex )
                {
                    // Any int is accepted here; the cast does not restrict it to named
                    // ConfigurationFileType members.
                    result.ConfigurationFiles[structIndex].FileType = (ConfigurationFileType) reader.ReadInt32();  
                    // Any nonzero byte decodes as true. ToMessage writes 0xFF for true, so its own
                    // payloads contain only 0 or 0xFF.
                    var byte_result_ConfigurationFiles_IsSet = reader.ReadByte();
                    if(byte_result_ConfigurationFiles_IsSet == 0)
                    {
                        result.ConfigurationFiles[structIndex].IsSet = false;
                    }
                    else
                    {
                        result.ConfigurationFiles[structIndex].IsSet = true;
                    }
    
                    result.ConfigurationFiles[structIndex].Content = SerializationHelper.CreateArray( readArrayLength(reader), () => {return default(byte);} );
                    SerializationHelper.DeserializeArray(result.ConfigurationFiles[structIndex].Content, () => {return reader.ReadByte();} );
                
                }



                // A payload with bytes left after the last configuration file is rejected rather
                // than partly used.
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
        /// Writes fields in the same order CreateFrom reads them, and places contextKey into the
        /// routing key unchanged.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var buffer = new byte[getMessageDataSize()];

            using(var writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                writer.Write(RequestVersion);

                writer.Write(UserFiles_Length);
                for( int structIndex = 0 ; structIndex < UserFiles_Length ; ++structIndex )
                {
                    writer.Write(UserFiles[structIndex].RootedPath_Length);
                    SerializationHelper.SerializeArray(UserFiles[structIndex].RootedPath, serialize_value => { writer.Write(serialize_value); } );
                
                    writer.Write(UserFiles[structIndex].Content_Length);
                    SerializationHelper.SerializeArray(UserFiles[structIndex].Content, serialize_value => { writer.Write(serialize_value); } );
                
                }
                writer.Write(ConfigurationFiles_Length);
                for( int structIndex = 0 ; structIndex < ConfigurationFiles_Length ; ++structIndex )
                {
                    writer.Write((int) ConfigurationFiles[structIndex].FileType);
                    // true is encoded as 0xFF and false as 0; the reader treats any nonzero byte
                    // as true.
                    if(ConfigurationFiles[structIndex].IsSet == false)
                    {
                        writer.Write((byte)0);
                    }
                    else
                    {
                        writer.Write((byte)0xFF);
                    }
 
                    writer.Write(ConfigurationFiles[structIndex].Content_Length);
                    SerializationHelper.SerializeArray(ConfigurationFiles[structIndex].Content, serialize_value => { writer.Write(serialize_value); } );
                
                }
    
                // A position short of the buffer length means getMessageDataSize overcounted. This
                // throws instead of sending trailing zero bytes.
                var finalStreamPosition = writer.BaseStream.Position;
                var bufferSize = buffer.Length;
                if(finalStreamPosition != bufferSize)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            
            return new Message(new RoutingKey(4, 5, contextKey), buffer);
        }
    }
}
