/*
 * Holds the result of a file listing, opcode 0x04 subcode 0x03, as two independent arrays: user
 * file paths and configuration file types. On the wire it is the version constant, then a count of
 * paths, each written as length plus bytes, then a count of types, each written as a four-byte
 * integer. getMessageDataSize computes that size and ToMessage fills a buffer of exactly that
 * size. CreateFrom reads the fields back in order and fails on a bad count or on unread bytes.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File {
public sealed class ListFilesResponse: IResponse {

            internal static readonly int RequestVersion = -737560937;

            /// <summary>
            /// Starts empty so an instance from the private constructor is usable before CreateFrom
            /// replaces it.
            /// </summary>
            public StringValue[] RootedUserFilePaths { get; internal set; } = new StringValue[0];
        
        
        
            /// <summary>
            /// Not tied by position to RootedUserFilePaths; its length is written and read
            /// separately, so the two arrays may differ in size.
            /// </summary>
            public ConfigurationFileTypeValue[] ConfigurationFileTypes { get; internal set; } = new ConfigurationFileTypeValue[0];
        
        
        


        private ListFilesResponse() {
        }

        public ListFilesResponse
        (StringValue[] rootedUserFilePaths, ConfigurationFileTypeValue[] configurationFileTypes) {
                    RootedUserFilePaths = rootedUserFilePaths;
                     ConfigurationFileTypes = configurationFileTypes;
                } 
        
            internal int RootedUserFilePaths_Length { 
                get { return RootedUserFilePaths.Length; } 
            }
        
        
        
            internal int ConfigurationFileTypes_Length { 
                get { return ConfigurationFileTypes.Length; } 
            }
        
        
        
        internal static ListFilesResponse CreateFrom(Message message) {
            if (message == null) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            } else if (message.RoutingKey.Opcode != 0x04) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            } else if (message.RoutingKey.Subcode != 0x03) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            ListFilesResponse value = new ListFilesResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data))) {
                if (reader.ReadInt32() != RequestVersion) {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
            
                
                
            // Each path element is created first, and its Value bytes are then read using a
            // second, per-element count.
            value.RootedUserFilePaths = SerializationHelper.CreateArray(ReadCount(reader), () => new StringValue()); 
            	for(int i=0; i<value.RootedUserFilePaths_Length; i++)
				{
				
            	
            		value.RootedUserFilePaths[i].Value = SerializationHelper.CreateArray(ReadCount(reader), () => new byte()); 
            	SerializationHelper.DeserializeArray(value.RootedUserFilePaths[i].Value, () =>
                                         reader.ReadByte());
            	
            
			}
            
            
            
            
            // ReadCount only bounds this count by the remaining bytes; if the four-byte types then
            // run past the end, ReadInt32 throws EndOfStreamException.
            value.ConfigurationFileTypes = SerializationHelper.CreateArray(ReadCount(reader), () => new ConfigurationFileTypeValue()); 
            	for(int i=0; i<value.ConfigurationFileTypes_Length; i++)
				{
				
            	
            		{
                			// The integer is cast without a range check, so values not defined in
                			// ConfigurationFileType are kept as they are.
                			value.ConfigurationFileTypes[i].Value = (ConfigurationFileType) reader.ReadInt32();
            		}
            
            
            	
            
			}
            
                // Any bytes left after the last type mean the layout does not match, so the
                // message is rejected.
                if (reader.BaseStream.Position != message.Data.Length) {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
                
                 return value;
            }
        }
        
        Message IResponse.ToMessage(int contextKey) {
            byte[] dataBytes = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(dataBytes))) {
                writer.Write(RequestVersion);
                    
                    // Each path is written as its byte length, then its bytes, mirroring the read
                    // loop in CreateFrom.
                    writer.Write(RootedUserFilePaths_Length);
                    for(int i=0; i<RootedUserFilePaths_Length; i++)
					{
					
                    writer.Write(RootedUserFilePaths[i].Value_Length);
                SerializationHelper.SerializeArray(RootedUserFilePaths[i].Value,
                                                   serialize_value => writer.Write(serialize_value));
                
                
            
				}
				
				// Types follow all the paths, each written as its Int32 value.
				writer.Write(ConfigurationFileTypes_Length);
                    for(int i=0; i<ConfigurationFileTypes_Length; i++)
					{
					
                    {
                        writer.Write((int)ConfigurationFileTypes[i].Value);
                    }
                
                
                
                
            
				}
				
                
                if (writer.BaseStream.Position != dataBytes.Length) {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
                
            }
            return new Message(new RoutingKey(0x04, 0x03, contextKey), dataBytes);
        }

        /// <summary>
        /// Guards allocation: the count must be between zero and the number of unread bytes,
        /// otherwise InvalidDataException is thrown.
        /// </summary>
        private static int ReadCount(BinaryReader reader) {
            int count = reader.ReadInt32();
            if (count < 0 || count > reader.BaseStream.Length - reader.BaseStream.Position) {
                throw new System.IO.InvalidDataException("Deserialization found an element count larger than the remaining buffer.");
            }
            return count;
        }

        /// <summary>
        /// Example: paths of 3 and 7 bytes plus two types give 4 version + 4 count + (4+3) + (4+7)
        /// + 4 count + 2×4 = 38 bytes.
        /// </summary>
        private int getMessageDataSize() {
             int bytes = 0;
             bytes += 4; // RequestVersion
        
        
            bytes += 4; // RootedUserFilePaths
                for(int i=0; i<RootedUserFilePaths_Length; i++)
				{
				
            		bytes += 4; // sizeof RootedUserFilePaths[i].Value length
                 			bytes += RootedUserFilePaths[i].Value_Length;
            	 
            
				}
            
            
        
        
            bytes += 4; // ConfigurationFileTypes
                for(int i=0; i<ConfigurationFileTypes_Length; i++)
				{
				
            	
            	
                	bytes += 4; // sizeof Value
            
                 
            	 
            
				}
            
             return bytes;
        }
}
}
