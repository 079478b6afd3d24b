/*
 * Carries user files and configuration files to send in one request, and converts them to and from
 * a Message payload. The body uses the same layout as GetFilesResponse: the version, then the user
 * file count with a length-prefixed path and content per file, then the configuration file count
 * with a 4-byte type, a flag byte and length-prefixed content per file. ToMessage sizes the buffer
 * first and checks that it was filled exactly. CreateFrom checks the routing codes and version,
 * bounds every length by the bytes left and requires the whole buffer to be read. The reply is
 * decoded by SetFilesResponse.CreateFrom.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed class SetFilesRequest : IRequest<SetFilesResponse>
    {
        /// <summary>
        /// Matched against SetFilesResponse.RequestVersion, which holds the same value.
        /// </summary>
        internal static readonly int RequestVersion = -475397441;
        
        /// <summary>
        /// Each UserFile is sent as a length-prefixed RootedPath followed by length-prefixed
        /// Content.
        /// </summary>
        public UserFile[]  UserFiles { get; internal set; } = new UserFile[0]; 
        
        /// <summary>
        /// Each ConfigurationFile is sent as a 4-byte FileType, a flag byte and length-prefixed
        /// Content.
        /// </summary>
        public ConfigurationFile[]  ConfigurationFiles { get; internal set; } = new ConfigurationFile[0]; 


        /// <summary>
        /// Used only by CreateFrom, which replaces the empty default arrays with decoded ones.
        /// </summary>
        private SetFilesRequest()
        {   
        }

        /// <summary>
        /// Both arrays must be non-null, because the _Length properties read .Length during sizing
        /// and writing.
        /// </summary>
        public SetFilesRequest(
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
        /// A zero-length content still costs its 4-byte prefix. For example, user files (3-byte
        /// path, no content) and (5-byte path, 50-byte content) plus one configuration file with 8
        /// content bytes give 12 + 2×4 + 8 + 2×4 + 50 + 9 + 8 = 103.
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
        /// Rejects a negative count or one that exceeds the remaining bytes, so a bad prefix fails
        /// with InvalidDataException before allocation.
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

        internal static SetFilesRequest CreateFrom(Message message)
        {
            if(message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if(message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            
            // Subcode 6 is the pair ToMessage writes for this request, and SetFilesResponse checks
            // the same pair.
            if(message.RoutingKey.Subcode != 6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var result = new SetFilesRequest();
    
            using(var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var requestVersion = reader.ReadInt32();
                if(requestVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Each user file's path and then its content are read, each as a length followed
                // by bytes.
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
                    // The int is cast without checking it against the named ConfigurationFileType
                    // members.
                    result.ConfigurationFiles[structIndex].FileType = (ConfigurationFileType) reader.ReadInt32();  
                    // Zero decodes as false and any other byte as true.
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



                // Leftover bytes after the last configuration file make decoding fail.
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
        /// Both CreateResponse forms decode the reply with SetFilesResponse.CreateFrom.
        /// </summary>
        SetFilesResponse IRequest<SetFilesResponse>.CreateResponse(Message message)
        {
            return SetFilesResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return SetFilesResponse.CreateFrom(message);
        }
        
        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer is sized exactly. Writing past it throws from the fixed MemoryStream, and
            // writing short is caught by the position check.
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
                    // true is written as 0xFF and false as 0, for the flag that CreateFrom reads.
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
    
                var finalStreamPosition = writer.BaseStream.Position;
                var bufferSize = buffer.Length;
                if(finalStreamPosition != bufferSize)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            
            // contextKey goes into the routing key unchanged, alongside opcode 4 and subcode 6.
            return new Message(new RoutingKey(4, 6, contextKey), buffer);
        }
    }
}
