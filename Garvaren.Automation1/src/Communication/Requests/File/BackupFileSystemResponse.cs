/*
 * Decodes and encodes the reply to a file-system backup: the user files and configuration files it
 * returns, under the same opcode 0x04, subcode 0x01 and version constant as
 * BackupFileSystemRequest. Every variable-length part is written as a four-byte count followed by
 * its elements, user files first and configuration files second, in the order getMessageDataSize
 * adds them up. ToMessage sizes its buffer from getMessageDataSize before writing. CreateFrom
 * reads the fields back in the same order, using ReadCount to bound each count by the bytes left.
 * Both ends finish by checking that the whole buffer was used.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File {
public sealed class BackupFileSystemResponse: IResponse {

            internal static readonly int RequestVersion = 698509424;

            /// <summary>
            /// Starts empty so an instance made by the private constructor has a usable array
            /// before CreateFrom replaces it.
            /// </summary>
            public UserFile[] UserFiles { get; internal set; } = new UserFile[0];
        
        
        
            public ConfigurationFile[] ConfigurationFiles { get; internal set; } = new ConfigurationFile[0];
        
        
        


        private BackupFileSystemResponse() {
        }

        /// <summary>
        /// Keeps the given arrays as they are; ToMessage and getMessageDataSize read their lengths
        /// and elements later.
        /// </summary>
        public BackupFileSystemResponse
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
        
        
        
        internal static BackupFileSystemResponse CreateFrom(Message message) {
            if (message == null) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            } else if (message.RoutingKey.Opcode != 0x04) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            } else if (message.RoutingKey.Subcode != 0x01) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            BackupFileSystemResponse value = new BackupFileSystemResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data))) {
                if (reader.ReadInt32() != RequestVersion) {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
            
                
                
            // The outer count only has to fit in the remaining bytes. Each user file then reads
            // its own path and content counts, each bounded the same way.
            value.UserFiles = SerializationHelper.CreateArray(ReadCount(reader), () => new UserFile()); 
            	for(int i=0; i<value.UserFiles_Length; i++)
				{
				
            	
            		value.UserFiles[i].RootedPath = SerializationHelper.CreateArray(ReadCount(reader), () => new byte()); 
            	SerializationHelper.DeserializeArray(value.UserFiles[i].RootedPath, () =>
                                         reader.ReadByte());
            	
            	
            	
            		value.UserFiles[i].Content = SerializationHelper.CreateArray(ReadCount(reader), () => new byte()); 
            	SerializationHelper.DeserializeArray(value.UserFiles[i].Content, () =>
                                         reader.ReadByte());
            	
            
			}
            
            
            
            
            value.ConfigurationFiles = SerializationHelper.CreateArray(ReadCount(reader), () => new ConfigurationFile()); 
            	for(int i=0; i<value.ConfigurationFiles_Length; i++)
				{
				
            	
            		{
                			// FileType goes on the wire as its Int32 value, so an integer not
                			// defined in ConfigurationFileType is still cast and kept.
                			value.ConfigurationFiles[i].FileType = (ConfigurationFileType) reader.ReadInt32();
            		}
            
            
            	
            		{
                			byte isSet = reader.ReadByte();
                			
                			// Any non-zero byte counts as set, although ToMessage only writes 0x00
                			// or 0xFF.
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
            
                // Trailing bytes after the last configuration file mean the layout does not match,
                // so the message is rejected rather than partly used.
                if (reader.BaseStream.Position != message.Data.Length) {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
                
                 return value;
            }
        }
        
        Message IResponse.ToMessage(int contextKey) {
            byte[] dataBytes = new byte[getMessageDataSize()];
            // The MemoryStream wraps a fixed array, so writing more than getMessageDataSize
            // counted fails, and writing less is caught by the position check below.
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(dataBytes))) {
                writer.Write(RequestVersion);
                    
                    // Count first, then for each user file its path length and bytes and its
                    // content length and bytes; CreateFrom reads them back in this order.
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
				
				writer.Write(ConfigurationFiles_Length);
                    for(int i=0; i<ConfigurationFiles_Length; i++)
					{
					
                    {
                        writer.Write((int)ConfigurationFiles[i].FileType);
                    }
                
                
                
            
                
                    
                    // IsSet takes one byte here, matching the single byte counted for it in
                    // getMessageDataSize.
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
            return new Message(new RoutingKey(0x04, 0x01, contextKey), dataBytes);
        }

        /// <summary>
        /// Rejects a negative count and one larger than the bytes still unread, before any array of
        /// that size is made. For example, with 10 bytes left a count of 11 throws while 10 passes.
        /// </summary>
        private static int ReadCount(BinaryReader reader) {
            int count = reader.ReadInt32();
            if (count < 0 || count > reader.BaseStream.Length - reader.BaseStream.Position) {
                throw new System.IO.InvalidDataException("Deserialization found an element count larger than the remaining buffer.");
            }
            return count;
        }

        /// <summary>
        /// Must mirror ToMessage field for field. Example: one user file with a 5-byte path and
        /// 3-byte content and no configuration files gives 4 version + 4 count + 4 + 5 + 4 + 3 + 4
        /// count = 28 bytes.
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
