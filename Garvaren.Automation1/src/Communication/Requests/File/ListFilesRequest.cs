/*
 * Carries a file-listing request, opcode 0x04 subcode 0x03: a base path, a path relative to it and
 * a recursion flag. The two paths are held as UTF-8 byte arrays, with string properties that
 * convert on each get and set, so the wire form is always the stored bytes. ToMessage writes the
 * version constant, each path as a four-byte length plus bytes, and one flag byte into a buffer
 * sized by getMessageDataSize. CreateFrom reads the same sequence back and rejects leftover bytes.
 * Replies are parsed by ListFilesResponse.CreateFrom.
 */
using System.IO;
using System.Text;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File {
public sealed class ListFilesRequest: IRequest<ListFilesResponse> {
            internal static readonly int RequestVersion = -737560937;

            /// <summary>
            /// Raw UTF-8 bytes of the base path; these bytes, not the string, are what is
            /// serialized and counted.
            /// </summary>
            internal byte[] RootedUserBaseFile { get; set; } = new byte[0];
        
        
        
            internal byte[] RelativeUserPath { get; set; } = new byte[0];
        
        
        

            /// <summary>
            /// Public read, set only within this assembly, through the constructor or CreateFrom.
            /// </summary>
            public bool IsRecursive { get; internal set; }
        
        private ListFilesRequest() {
        }

        /// <summary>
        /// Paths pass through the string setters, so they are encoded to UTF-8 here; a null string
        /// makes Encoding.UTF8.GetBytes throw.
        /// </summary>
        public ListFilesRequest
        (string rootedUserBaseFile, string relativeUserPath, bool isRecursive) {
                    RootedUserBaseFile_String = rootedUserBaseFile;
                     RelativeUserPath_String = relativeUserPath;
                     IsRecursive = isRecursive;
                } 
        
            /// <summary>
            /// Counts bytes, not characters: each non-ASCII letter such as 'é' adds two bytes.
            /// </summary>
            internal int RootedUserBaseFile_Length { 
                get { return RootedUserBaseFile.Length; } 
            }
        
            
            public string RootedUserBaseFile_String
            { 
                // Decodes on every call, so invalid UTF-8 in the received bytes comes back with
                // replacement characters instead of failing.
                get { return Encoding.UTF8.GetString(RootedUserBaseFile); }
                internal set { RootedUserBaseFile = Encoding.UTF8.GetBytes(value); }
            }
        
            
        
            internal int RelativeUserPath_Length { 
                get { return RelativeUserPath.Length; } 
            }
        
            
            public string RelativeUserPath_String
            { 
                get { return Encoding.UTF8.GetString(RelativeUserPath); }
                internal set { RelativeUserPath = Encoding.UTF8.GetBytes(value); }
            }
        
            
        
        internal static ListFilesRequest CreateFrom(Message message) {
            if (message == null) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            } else if (message.RoutingKey.Opcode != 0x04) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            } else if (message.RoutingKey.Subcode != 0x03) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            ListFilesRequest value = new ListFilesRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data))) {
                if (reader.ReadInt32() != RequestVersion) {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
            
                
                
            // ReadCount bounds the length by the unread bytes, so a corrupt length fails here
            // instead of allocating an oversized array.
            value.RootedUserBaseFile = SerializationHelper.CreateArray(ReadCount(reader), () => new byte()); 
            	SerializationHelper.DeserializeArray(value.RootedUserBaseFile, () =>
                                         reader.ReadByte());
            	
            
            
            
            value.RelativeUserPath = SerializationHelper.CreateArray(ReadCount(reader), () => new byte()); 
            	SerializationHelper.DeserializeArray(value.RelativeUserPath, () =>
                                         reader.ReadByte());
            	
            
            
            
                
            {
                byte isRecursive = reader.ReadByte();
                
                // Any non-zero byte reads as true; ToMessage writes 0xFF for true.
                if (isRecursive == 0x00)
                {
                    value.IsRecursive = false;
                }
                else
                {
                	value.IsRecursive = true;
                }
            }
            
                if (reader.BaseStream.Position != message.Data.Length) {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
                
                 return value;
            }
        }
        
        ListFilesResponse IRequest<ListFilesResponse>.CreateResponse(Message message) {
            return ListFilesResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message) {
            return ListFilesResponse.CreateFrom(message);
        }
        
        Message IRequest.ToMessage(int contextKey)  {
            byte[] dataBytes = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(dataBytes))) {
                writer.Write(RequestVersion);
                
                writer.Write(RootedUserBaseFile_Length);
                SerializationHelper.SerializeArray(RootedUserBaseFile,
                                                   serialize_value => writer.Write(serialize_value));
                
                
            
                writer.Write(RelativeUserPath_Length);
                SerializationHelper.SerializeArray(RelativeUserPath,
                                                   serialize_value => writer.Write(serialize_value));
                
                
            
                
                // The flag is written last, after both paths, matching the read order in
                // CreateFrom.
                if (!IsRecursive) {
                    writer.Write((byte) 0x00);
                }
                else {
                    writer.Write((byte) 0xFF); 
                }
            
                
                
                
              
                if (writer.BaseStream.Position != dataBytes.Length) {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            // The subcode 0x03 here must match the check in CreateFrom and in
            // ListFilesResponse.CreateFrom.
            return new Message(new RoutingKey(0x04, 0x03, contextKey), dataBytes);
        }

        /// <summary>
        /// A count below zero or one exceeding the remaining stream length throws
        /// InvalidDataException.
        /// </summary>
        private static int ReadCount(BinaryReader reader) {
            int count = reader.ReadInt32();
            if (count < 0 || count > reader.BaseStream.Length - reader.BaseStream.Position) {
                throw new System.IO.InvalidDataException("Deserialization found an element count larger than the remaining buffer.");
            }
            return count;
        }

        /// <summary>
        /// Example: base "C:" (2 bytes) and relative path "logs" (4 bytes) give 4 version + 4 + 2 +
        /// 4 + 4 + 1 flag = 19 bytes, the exact buffer ToMessage fills.
        /// </summary>
        private int getMessageDataSize() {
            int bytes = 0;
            bytes += 4; // RequestVersion
            
        
            bytes += 4; // RootedUserBaseFile length
                bytes += RootedUserBaseFile_Length;
        
        
            bytes += 4; // RelativeUserPath length
                bytes += RelativeUserPath_Length;
        
        
        
        
                // One byte for the IsRecursive flag.
                bytes += 1;
                
                
            
                
                
            
                
                
                
                
            
             return bytes;
        }
}
}
