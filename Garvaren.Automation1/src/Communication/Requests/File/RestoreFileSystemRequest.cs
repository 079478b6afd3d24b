/*
 * Carries the files to restore onto the file system, opcode 0x04 subcode 0x02. It holds user files
 * with path and content bytes, and configuration files with a type, a set flag and content bytes.
 * Its wire layout is the same as BackupFileSystemResponse's, and its constructor takes the same
 * array types that reply exposes. ToMessage writes the version constant and both arrays into a
 * buffer sized by getMessageDataSize. CreateFrom reads them back in the same order, with every
 * count bounded by ReadCount. The reply, RestoreFileSystemResponse, carries only the version
 * constant.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File {
public sealed class RestoreFileSystemRequest: IRequest<RestoreFileSystemResponse> {

            /// <summary>
            /// Differs from the backup and listing constants. RestoreFileSystemResponse repeats
            /// this value and checks it on read.
            /// </summary>
            internal static readonly int RequestVersion = -1657275739;

            /// <summary>
            /// Empty by default so the private constructor leaves a valid array for CreateFrom to
            /// replace.
            /// </summary>
            public UserFile[] UserFiles { get; internal set; } = new UserFile[0];
        
        public ConfigurationFile[] ConfigurationFiles { get; internal set; } = new ConfigurationFile[0];
        
        private RestoreFileSystemRequest() {
        }

        /// <summary>
        /// Stores the array references as given. Both must be non-null before ToMessage, which
        /// reads their Length.
        /// </summary>
        public RestoreFileSystemRequest
        (UserFile[] userFiles, ConfigurationFile[] configurationFiles) {
                    UserFiles = userFiles;
                     ConfigurationFiles = configurationFiles;
                } 
        
            internal int UserFiles_Length { 
                get { return UserFiles.Length; } 
            }
        
        
        
            internal int ConfigurationFiles_Length { 
                get { return ConfigurationFiles.Length; } 
            }
        
        
        
        internal static RestoreFileSystemRequest CreateFrom(Message message) {
            if (message == null) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            } else if (message.RoutingKey.Opcode != 0x04) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            } else if (message.RoutingKey.Subcode != 0x02) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            RestoreFileSystemRequest value = new RestoreFileSystemRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data))) {
                if (reader.ReadInt32() != RequestVersion) {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
            
                
                
            // The outer count is checked against the remaining bytes; each element then reads path
            // and content counts of its own.
            value.UserFiles = SerializationHelper.CreateArray(ReadCount(reader), () => new UserFile()); 
            	for(int i=0; i<value.UserFiles_Length; i++)
				{
				
            	
            		// Path bytes come before content bytes for every user file, as ToMessage
            		// writes them.
            		value.UserFiles[i].RootedPath = SerializationHelper.CreateArray(ReadCount(reader), () => new byte()); 
            	SerializationHelper.DeserializeArray(value.UserFiles[i].RootedPath, () =>
                                         reader.ReadByte());
            	
            	
            	
            		value.UserFiles[i].Content = SerializationHelper.CreateArray(ReadCount(reader), () => new byte()); 
            	SerializationHelper.DeserializeArray(value.UserFiles[i].Content, () =>
                                         reader.ReadByte());
            	
            
			}
            
            
            
            
            // Configuration files are read only after all user files, so a wrong user-file count
            // shifts every later field.
            value.ConfigurationFiles = SerializationHelper.CreateArray(ReadCount(reader), () => new ConfigurationFile()); 
            	for(int i=0; i<value.ConfigurationFiles_Length; i++)
				{
				
            	
            		{
                			// Read as a raw Int32 and cast; no check limits it to defined
                			// ConfigurationFileType values.
                			value.ConfigurationFiles[i].FileType = (ConfigurationFileType) reader.ReadInt32();
            		}
            
            
            	
            		{
                			byte isSet = reader.ReadByte();
                			
                			// Only 0x00 means not set; any other byte, not just 0xFF, sets IsSet.
                			if(isSet == 0x00)
                			{
                				value.ConfigurationFiles[i].IsSet = false;
                			}
                			else
                			{
                				value.ConfigurationFiles[i].IsSet = true;
                			}
            		}
            
            
            	
            		value.ConfigurationFiles[i].Content = SerializationHelper.CreateArray(ReadCount(reader), () => new byte()); 
            	SerializationHelper.DeserializeArray(value.ConfigurationFiles[i].Content, () =>
                                         reader.ReadByte());
            	
            
			}
            
                // Leftover bytes after the last configuration file cause rejection, so the payload
                // must match the layout exactly.
                if (reader.BaseStream.Position != message.Data.Length) {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
                
                 return value;
            }
        }
        
        RestoreFileSystemResponse IRequest<RestoreFileSystemResponse>.CreateResponse(Message message) {
            return RestoreFileSystemResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message) {
            return RestoreFileSystemResponse.CreateFrom(message);
        }
        
        Message IRequest.ToMessage(int contextKey)  {
            byte[] dataBytes = new byte[getMessageDataSize()];
            // The stream wraps the fixed-size array, so writing past getMessageDataSize throws,
            // and under-filling is caught by the check after the loops.
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(dataBytes))) {
                writer.Write(RequestVersion);
                
                // Zero user files writes just the four-byte count and no elements.
                writer.Write(UserFiles_Length);
                for(int i=0; i<UserFiles_Length; i++)
				{
				
                    writer.Write(UserFiles[i].RootedPath_Length);
                SerializationHelper.SerializeArray(UserFiles[i].RootedPath,
                                                   serialize_value => writer.Write(serialize_value));
                
                
            
                
                    writer.Write(UserFiles[i].Content_Length);
                SerializationHelper.SerializeArray(UserFiles[i].Content,
                                                   serialize_value => writer.Write(serialize_value));
				}
				
				// Configuration files follow all user files. Each one is written as its type as
				// Int32, one flag byte, then content length and bytes.
				writer.Write(ConfigurationFiles_Length);
                for(int i=0; i<ConfigurationFiles_Length; i++)
				{
				
                {
                    writer.Write((int)ConfigurationFiles[i].FileType);
                }
                
                
            
                
                    
                    if (!ConfigurationFiles[i].IsSet) {
                        writer.Write((byte) 0x00);
                    }
                    else {
                        writer.Write((byte) 0xFF);
                    }
            
                
                
                
                
            
                    writer.Write(ConfigurationFiles[i].Content_Length);
                SerializationHelper.SerializeArray(ConfigurationFiles[i].Content,
                                                   serialize_value => writer.Write(serialize_value));
				}
				
                
                if (writer.BaseStream.Position != dataBytes.Length) {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            // Subcode 0x02 must match the checks in CreateFrom and
            // RestoreFileSystemResponse.CreateFrom.
            return new Message(new RoutingKey(0x04, 0x02, contextKey), dataBytes);
        }

        /// <summary>
        /// Throws for a negative count or one above the unread bytes; for example, with 6 bytes
        /// left a count of 7 fails.
        /// </summary>
        private static int ReadCount(BinaryReader reader) {
            int count = reader.ReadInt32();
            if (count < 0 || count > reader.BaseStream.Length - reader.BaseStream.Position) {
                throw new System.IO.InvalidDataException("Deserialization found an element count larger than the remaining buffer.");
            }
            return count;
        }

        /// <summary>
        /// Must list the same fields as ToMessage. Example: one configuration file with 10 content
        /// bytes and no user files gives 4 version + 4 + 4 count + 4 type + 1 flag + 4 + 10 = 31
        /// bytes.
        /// </summary>
        private int getMessageDataSize() {
            int bytes = 0;
            bytes += 4; // RequestVersion
            
        
            bytes += 4; // UserFiles
                for(int i=0; i<UserFiles_Length; i++)
				{
				
            	 bytes += 4; // sizeof UserFiles[i].RootedPath length
                 bytes += UserFiles[i].RootedPath_Length;
            	 
            	 bytes += 4; // sizeof UserFiles[i].Content length
                 bytes += UserFiles[i].Content_Length;
            	 
            
				}
            
            
        
        
            bytes += 4; // ConfigurationFiles
                for(int i=0; i<ConfigurationFiles_Length; i++)
				{
				
            	
            	
                	bytes += 4; // sizeof FileType
            
                 // One byte for the IsSet flag.
                 bytes += 1;
                
                
            
                
                
            
                 
                
            
            	 bytes += 4; // sizeof ConfigurationFiles[i].Content length
                 bytes += ConfigurationFiles[i].Content_Length;
            	 
            
				}
            
             return bytes;
        }
}
}
