/*
 * Carries a directory listing request made of two UTF-8 encoded path strings and a recursion flag,
 * and converts it to and from a Message payload. The constructor and the _String properties encode
 * to and decode from the byte arrays that ToMessage writes, so the lengths on the wire are byte
 * counts, not character counts. ToMessage sizes the buffer from getMessageDataSize, then writes
 * the version, each path with a 4-byte length prefix, and one flag byte. CreateFrom checks the
 * routing codes and version, reads the same fields and rejects leftover bytes; replies are decoded
 * by ListDirectoriesResponse.CreateFrom.
 */
using System.IO;
using System.Text;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed class ListDirectoriesRequest : IRequest<ListDirectoriesResponse>
    {
        /// <summary>
        /// Shared with ListDirectoriesResponse, and both sides must send exactly this value.
        /// </summary>
        internal static readonly int RequestVersion = 477008244;
        
        /// <summary>
        /// Raw UTF-8 bytes of the base path. They are kept as bytes so serialization writes them
        /// without encoding again.
        /// </summary>
        internal byte[]  RootedUserBaseFile { get; set; } = new byte[0]; 
        
        internal byte[]  RelativeUserPath { get; set; } = new byte[0]; 
        
        public bool IsRecursive { get; internal set; } 


        private ListDirectoriesRequest()
        {   
        }

        public ListDirectoriesRequest(
            string rootedUserBaseFile, 
            string relativeUserPath, 
            bool isRecursive )
        {
            // This goes through the string setter, so a null argument makes Encoding.UTF8.GetBytes
            // throw ArgumentNullException.
            RootedUserBaseFile_String = rootedUserBaseFile;
            RelativeUserPath_String = relativeUserPath;
            IsRecursive = isRecursive;
            
        }


        internal int RootedUserBaseFile_Length
        {
            get { return RootedUserBaseFile.Length; }
        }

        /// <summary>
        /// Each get decodes a new string from the bytes, and each set replaces the array. The
        /// length is in bytes, so "é" gives RootedUserBaseFile_Length 2.
        /// </summary>
        public string RootedUserBaseFile_String
        {
            get { return Encoding.UTF8.GetString(RootedUserBaseFile); }
            internal set { RootedUserBaseFile = Encoding.UTF8.GetBytes(value); }
        }
            
        internal int RelativeUserPath_Length
        {
            get { return RelativeUserPath.Length; }
        }

        public string RelativeUserPath_String
        {
            get { return Encoding.UTF8.GetString(RelativeUserPath); }
            internal set { RelativeUserPath = Encoding.UTF8.GetBytes(value); }
        }



        /// <summary>
        /// The fixed part is 13 bytes. For example, base path "ab" and relative path "cde" give 13
        /// + 2 + 3 = 18.
        /// </summary>
        private int getMessageDataSize()
        {
            const int fixedPartSize = 
                4 + // RequestVersion
                4 + // RootedUserBaseFile_Length 
                4 + // RelativeUserPath_Length
                1;  // IsRecursive
                
            return fixedPartSize + 
                RootedUserBaseFile_Length +
                RelativeUserPath_Length;
        }
                
        /// <summary>
        /// A count below zero or larger than the bytes left throws before CreateArray allocates.
        /// For example, a length of 50 with 10 bytes remaining fails here.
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

        internal static ListDirectoriesRequest CreateFrom(Message message)
        {
            if(message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if(message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            
            // Subcode 4 separates this request from the other opcode-4 messages; ToMessage writes
            // the same pair.
            if(message.RoutingKey.Subcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var result = new ListDirectoriesRequest();
    
            using(var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var requestVersion = reader.ReadInt32();
                if(requestVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The base path must be read before the relative path, because ToMessage writes
                // them in that order.
                result.RootedUserBaseFile = SerializationHelper.CreateArray( readArrayLength(reader), () => {return default(byte);} );
                SerializationHelper.DeserializeArray(result.RootedUserBaseFile, () => {return reader.ReadByte();} );
                
                result.RelativeUserPath = SerializationHelper.CreateArray( readArrayLength(reader), () => {return default(byte);} );
                SerializationHelper.DeserializeArray(result.RelativeUserPath, () => {return reader.ReadByte();} );

                // Any nonzero byte means recursive, although ToMessage only produces 0 or 0xFF.
                var byte_IsRecursive = reader.ReadByte(); 
                if(byte_IsRecursive == 0)
                {
                    result.IsRecursive = false;
                }
                else
                {
                    result.IsRecursive = true;
                }


                // Rejects payloads that have extra bytes after the flag.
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
        /// Both CreateResponse forms decode with ListDirectoriesResponse.CreateFrom, which checks
        /// the same routing pair and version.
        /// </summary>
        ListDirectoriesResponse IRequest<ListDirectoriesResponse>.CreateResponse(Message message)
        {
            return ListDirectoriesResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return ListDirectoriesResponse.CreateFrom(message);
        }
        
        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer is sized exactly. The non-resizable MemoryStream throws on overflow, and
            // the check below catches a buffer left partly unfilled.
            var buffer = new byte[getMessageDataSize()];

            using(var writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                writer.Write(RequestVersion);

                writer.Write(RootedUserBaseFile_Length);
                SerializationHelper.SerializeArray(RootedUserBaseFile, serialize_value => { writer.Write(serialize_value); } );
                
                writer.Write(RelativeUserPath_Length);
                SerializationHelper.SerializeArray(RelativeUserPath, serialize_value => { writer.Write(serialize_value); } );
                
                // true is sent as 0xFF rather than 1.
                if(IsRecursive == false)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)0xFF);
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
