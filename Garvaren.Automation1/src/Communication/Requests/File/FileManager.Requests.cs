/*
 * Defines the request and reply pairs the client-server layer exchanges for file-manager
 * operations: renaming a user directory, checking whether one exists, listing user file metadata,
 * and fetching server logs. Each class turns itself into a Message in ToMessage, which sizes a
 * byte buffer with getMessageDataSize, writes a fixed version tag and then its fields in
 * little-endian order, and routes the buffer with opcode 4 and a subcode for the operation. The
 * static CreateFrom methods reverse this: they check the routing key and version tag, read the
 * fields in the same order, and reject a buffer that is not fully consumed. A request's
 * CreateResponse passes the reply Message to its paired response's CreateFrom, and each pair
 * shares one version constant and one subcode. A field added to one class must therefore be added
 * to its ToMessage, getMessageDataSize and CreateFrom together.
 */
using System;
using System.IO;
using System.Text;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{
    /// <summary>
    /// Carries three strings, a base, a relative path and a new name, as UTF-8 byte arrays, so each
    /// field's wire length is its byte count rather than its character count. It is sent under
    /// subcode 25.
    /// </summary>
    public sealed class UserDirectoryRenameRequest : IRequest<UserDirectoryRenameResponse>
    {
        /// <summary>
        /// Written first in every payload of this pair and compared on read.
        /// UserDirectoryRenameResponse holds the same value, so changing one without the other
        /// makes every reply fail with a version mismatch.
        /// </summary>
        internal static readonly int RequestVersion = 1265373883;

        /// <summary>
        /// The empty default lets the length properties and ToMessage work on an instance made by
        /// the private constructor before CreateFrom replaces the arrays.
        /// </summary>
        internal byte[] RootedBaseFile { get; set; } = new byte[0];
        internal byte[] RelativePath { get; set; } = new byte[0];
        internal byte[] NewName { get; set; } = new byte[0];
        
        /// <summary>
        /// Used only by CreateFrom, which overwrites every field from the message, so no string
        /// encoding happens on that path.
        /// </summary>
        private UserDirectoryRenameRequest()
        {
        }
        
        /// <summary>
        /// Each argument passes through a string setter that encodes it to UTF-8. A null argument
        /// makes Encoding.UTF8.GetBytes throw ArgumentNullException, so callers must pass an empty
        /// string instead of null.
        /// </summary>
        public UserDirectoryRenameRequest( 
            string rootedBaseFile, 
            string relativePath, 
            string newName)
        {
            this.RootedBaseFile_String = rootedBaseFile;
            this.RelativePath_String = relativePath;
            this.NewName_String = newName;
            
        }
        
        /// <summary>
        /// Counts bytes, not characters: "é" is one character but two UTF-8 bytes. This value is
        /// used both as the length prefix in ToMessage and as a term in getMessageDataSize.
        /// </summary>
        internal Int32 RootedBaseFile_Length
        {
            get
            {
                return RootedBaseFile.Length;
            }
        }

        
        public String RootedBaseFile_String
        {
            get
            {
                // Decodes again on every read, so each access allocates a new string. Received
                // bytes that are not valid UTF-8 decode to replacement characters rather than
                // throwing.
                return Encoding.UTF8.GetString(RootedBaseFile);
            }
            internal set
            {
                this.RootedBaseFile = System.Text.Encoding.UTF8.GetBytes(value);
            }
        }
        
        internal Int32 RelativePath_Length
        {
            get
            {
                return RelativePath.Length;
            }
        }

        
        public String RelativePath_String
        {
            get
            {
                return Encoding.UTF8.GetString(RelativePath);
            }
            internal set
            {
                this.RelativePath = System.Text.Encoding.UTF8.GetBytes(value);
            }
        }
        
        internal Int32 NewName_Length
        {
            get
            {
                return NewName.Length;
            }
        }

        
        public String NewName_String
        {
            get
            {
                return Encoding.UTF8.GetString(NewName);
            }
            internal set
            {
                this.NewName = System.Text.Encoding.UTF8.GetBytes(value);
            }
        }
        
        

        /// <summary>
        /// Rebuilds the request on the receiving side. Routing is checked before the payload is
        /// touched, so a message meant for another operation fails with a mismatch error instead of
        /// a misleading parse error.
        /// </summary>
        internal static UserDirectoryRenameRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // Opcode 4 with subcode 25 is the routing that ToMessage writes. The context key is
            // not checked here.
            if (message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 25)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserDirectoryRenameRequest request = new UserDirectoryRenameRequest();
            // BinaryReader reads integers little-endian, matching what BinaryWriter produces in
            // ToMessage. A payload that ends early makes a read throw EndOfStreamException, and
            // the using block still disposes the reader.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The version is read before any length prefix, so a sender with an incompatible
                // layout is rejected before its lengths are used to size arrays.
                var requestVersion = reader.ReadInt32(); 
                if (requestVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // Each string field is a length prefix followed by that many bytes. The array is
                // first created at the prefix length and filled with zeros, and then each element
                // is replaced by the next byte from the stream. The order (base, path, new name)
                // must match ToMessage.
                request.RootedBaseFile = SerializationHelper.CreateArray<System.Byte>( SerializationHelper.ReadArrayLength(reader, 1), 
                    () => 0 );
                SerializationHelper.DeserializeArray( request.RootedBaseFile,
                    () => reader.ReadByte() );
                request.RelativePath = SerializationHelper.CreateArray<System.Byte>( SerializationHelper.ReadArrayLength(reader, 1), 
                    () => 0 );
                SerializationHelper.DeserializeArray( request.RelativePath,
                    () => reader.ReadByte() );
                request.NewName = SerializationHelper.CreateArray<System.Byte>( SerializationHelper.ReadArrayLength(reader, 1), 
                    () => 0 );
                SerializationHelper.DeserializeArray( request.NewName,
                    () => reader.ReadByte() );
                // Rejects leftover bytes, so a payload that carries extra fields fails here
                // instead of being accepted with those fields silently ignored.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Both CreateResponse implementations decode the reply through the same CreateFrom, so
        /// callers get the same result whether they use the typed or the untyped interface.
        /// </summary>
        UserDirectoryRenameResponse IRequest<UserDirectoryRenameResponse>.CreateResponse(Message message)
        {
            return UserDirectoryRenameResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message)
        {
            return UserDirectoryRenameResponse.CreateFrom(message);
        }
        
        /// <summary>
        /// The buffer is sized in advance and wrapped in a MemoryStream that cannot grow. Writing
        /// more than getMessageDataSize predicted throws NotSupportedException, and writing less is
        /// caught by the position check below.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            byte[] mem = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(mem)))
            {
                // Layout: an Int32 version, then for each string an Int32 byte count followed by
                // its bytes, all little-endian.
                writer.Write( RequestVersion );
                writer.Write( this.RootedBaseFile_Length );
                SerializationHelper.SerializeArray( RootedBaseFile,
                    ( serialize_value ) => { writer.Write( serialize_value ); } );
                writer.Write( this.RelativePath_Length );
                SerializationHelper.SerializeArray( RelativePath,
                    ( serialize_value ) => { writer.Write( serialize_value ); } );
                writer.Write( this.NewName_Length );
                SerializationHelper.SerializeArray( NewName,
                    ( serialize_value ) => { writer.Write( serialize_value ); } );
                if (writer.BaseStream.Position != mem.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The context key is copied unchanged into the routing key; only the opcode and
            // subcode identify the operation.
            return new Message(new RoutingKey(4,25,contextKey),mem);
        }
        
        /// <summary>
        /// Example: base "ab", path "x" and new name "yz" give 4 + 4 + 2 + 4 + 1 + 4 + 2 = 21
        /// bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            return 0 
                + 4 // request version
                + 4 // RootedBaseFile Length
                + this.RootedBaseFile_Length
                + 4 // RelativePath Length
                + this.RelativePath_Length
                + 4 // NewName Length
                + this.NewName_Length;
        }
    }
    
    /// <summary>
    /// The rename reply has no fields beyond the version tag, so its payload is exactly four bytes.
    /// Decoding it only confirms the routing and the version.
    /// </summary>
    public sealed class UserDirectoryRenameResponse : IResponse
    {
        internal static readonly int RequestVersion = 1265373883;

        public UserDirectoryRenameResponse()
        {
        }
        

        /// <summary>
        /// Applies the same routing and version checks as the request. Any payload longer than the
        /// four version bytes is rejected by the leftover-byte check.
        /// </summary>
        internal static UserDirectoryRenameResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 25)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // Nothing is read after the version, so this instance is returned exactly as the
            // constructor made it.
            UserDirectoryRenameResponse response = new UserDirectoryRenameResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var requestVersion = reader.ReadInt32(); 
                if (requestVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        /// <summary>
        /// Writes only the version tag; that single Int32 fills the four-byte buffer from
        /// getMessageDataSize exactly.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            byte[] mem = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(mem)))
            {
                writer.Write( RequestVersion );
                if (writer.BaseStream.Position != mem.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(4,25,contextKey),mem);
        }
        
        private int getMessageDataSize()
        {
            return 0 
                + 4; // request version
        }
        
        
    }
    
    /// <summary>
    /// Asks about one directory, given a base and a relative path, both in UTF-8. It uses subcode
    /// 26, and its layout is the rename request's layout without the final length-prefixed string.
    /// </summary>
    public sealed class UserDirectoryExistsRequest : IRequest<UserDirectoryExistsResponse>
    {
        /// <summary>
        /// Shared with UserDirectoryExistsResponse; the two values must stay equal.
        /// </summary>
        internal static readonly int RequestVersion = -277993446;

        internal byte[] RootedBaseFile { get; set; } = new byte[0];
        internal byte[] RelativePath { get; set; } = new byte[0];
        
        private UserDirectoryExistsRequest()
        {
        }
        
        public UserDirectoryExistsRequest( 
            string rootedBaseFile, 
            string relativePath)
        {
            // As in the rename request, a null string here throws during UTF-8 encoding, before
            // the object is fully built.
            this.RootedBaseFile_String = rootedBaseFile;
            this.RelativePath_String = relativePath;
            
        }
        
        internal Int32 RootedBaseFile_Length
        {
            get
            {
                return RootedBaseFile.Length;
            }
        }

        
        public String RootedBaseFile_String
        {
            get
            {
                return Encoding.UTF8.GetString(RootedBaseFile);
            }
            internal set
            {
                this.RootedBaseFile = System.Text.Encoding.UTF8.GetBytes(value);
            }
        }
        
        internal Int32 RelativePath_Length
        {
            get
            {
                return RelativePath.Length;
            }
        }

        
        public String RelativePath_String
        {
            get
            {
                return Encoding.UTF8.GetString(RelativePath);
            }
            internal set
            {
                this.RelativePath = System.Text.Encoding.UTF8.GetBytes(value);
            }
        }
        
        

        /// <summary>
        /// Reads the two length-prefixed strings in the order ToMessage writes them, base and then
        /// path, and fails if any byte is left over.
        /// </summary>
        internal static UserDirectoryExistsRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            // Subcode 26 separates this operation from the rename, which uses 25 under the same
            // opcode.
            if (message.RoutingKey.Subcode != 26)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserDirectoryExistsRequest request = new UserDirectoryExistsRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var requestVersion = reader.ReadInt32(); 
                if (requestVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                request.RootedBaseFile = SerializationHelper.CreateArray<System.Byte>( SerializationHelper.ReadArrayLength(reader, 1), 
                    () => 0 );
                SerializationHelper.DeserializeArray( request.RootedBaseFile,
                    () => reader.ReadByte() );
                request.RelativePath = SerializationHelper.CreateArray<System.Byte>( SerializationHelper.ReadArrayLength(reader, 1), 
                    () => 0 );
                SerializationHelper.DeserializeArray( request.RelativePath,
                    () => reader.ReadByte() );
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        UserDirectoryExistsResponse IRequest<UserDirectoryExistsResponse>.CreateResponse(Message message)
        {
            return UserDirectoryExistsResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message)
        {
            return UserDirectoryExistsResponse.CreateFrom(message);
        }
        
        /// <summary>
        /// For base "ab" and path "x" the buffer is 4 + 4 + 2 + 4 + 1 = 15 bytes, which matches
        /// getMessageDataSize.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            byte[] mem = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(mem)))
            {
                writer.Write( RequestVersion );
                writer.Write( this.RootedBaseFile_Length );
                SerializationHelper.SerializeArray( RootedBaseFile,
                    ( serialize_value ) => { writer.Write( serialize_value ); } );
                writer.Write( this.RelativePath_Length );
                SerializationHelper.SerializeArray( RelativePath,
                    ( serialize_value ) => { writer.Write( serialize_value ); } );
                if (writer.BaseStream.Position != mem.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(4,26,contextKey),mem);
        }
        
        private int getMessageDataSize()
        {
            return 0 
                + 4 // request version
                + 4 // RootedBaseFile Length
                + this.RootedBaseFile_Length
                + 4 // RelativePath Length
                + this.RelativePath_Length;
        }
    }
    
    /// <summary>
    /// A reply carrying one flag, encoded as a single byte after the version tag, for a five-byte
    /// payload.
    /// </summary>
    public sealed class UserDirectoryExistsResponse : IResponse
    {
        internal static readonly int RequestVersion = -277993446;

        /// <summary>
        /// Used by CreateFrom. DoesExist stays false until the payload byte is read.
        /// </summary>
        private UserDirectoryExistsResponse()
        {
        }
        
        public UserDirectoryExistsResponse( 
            bool doesExist)
        {
            this.DoesExist = doesExist;
            
        }
        
        public Boolean DoesExist
        {
            get;
            internal set;
        }
        

        internal static UserDirectoryExistsResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 26)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // If the flag byte is missing, ReadByte throws EndOfStreamException rather than
            // leaving DoesExist false.
            UserDirectoryExistsResponse response = new UserDirectoryExistsResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var requestVersion = reader.ReadInt32(); 
                if (requestVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // Any nonzero byte counts as true, so a sender writing 1 instead of 255 is still
                // read correctly; only 0 means false.
                if (reader.ReadByte() == 0)
                {
                    response.DoesExist = false;
                }
                else
                {
                    response.DoesExist = true;
                }
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        Message IResponse.ToMessage(int contextKey)
        {
            byte[] mem = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(mem)))
            {
                writer.Write( RequestVersion );
                // True is written as 255 and false as 0. CreateFrom treats every nonzero byte as
                // true, so the exact value written for true only needs to be nonzero.
                if (this.DoesExist == false)
                {
                    writer.Write( (System.Byte)0 );
                }
                else
                {
                    writer.Write( (System.Byte)255 );
                }
                if (writer.BaseStream.Position != mem.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(4,26,contextKey),mem);
        }
        
        private int getMessageDataSize()
        {
            return 0 
                + 4 // request version
                + 1; // DoesExist
        }
        
        
    }
    
    /// <summary>
    /// Requests file metadata under a base and a relative path, with a recursion flag, under
    /// subcode 27.
    /// </summary>
    public sealed class ListUserFileMetadataRequest : IRequest<ListUserFileMetadataResponse>
    {
        internal static readonly int RequestVersion = 1549662818;

        internal byte[] RootedUserBaseFile { get; set; } = new byte[0];
        internal byte[] RelativeUserPath { get; set; } = new byte[0];
        
        private ListUserFileMetadataRequest()
        {
        }
        
        /// <summary>
        /// Both strings are encoded to UTF-8 at once and throw on null. The flag is stored as
        /// given.
        /// </summary>
        public ListUserFileMetadataRequest( 
            string rootedUserBaseFile, 
            string relativeUserPath, 
            bool isRecursive)
        {
            this.RootedUserBaseFile_String = rootedUserBaseFile;
            this.RelativeUserPath_String = relativeUserPath;
            this.IsRecursive = isRecursive;
            
        }
        
        internal Int32 RootedUserBaseFile_Length
        {
            get
            {
                return RootedUserBaseFile.Length;
            }
        }

        
        public String RootedUserBaseFile_String
        {
            get
            {
                return Encoding.UTF8.GetString(RootedUserBaseFile);
            }
            internal set
            {
                this.RootedUserBaseFile = System.Text.Encoding.UTF8.GetBytes(value);
            }
        }
        
        internal Int32 RelativeUserPath_Length
        {
            get
            {
                return RelativeUserPath.Length;
            }
        }

        
        public String RelativeUserPath_String
        {
            get
            {
                return Encoding.UTF8.GetString(RelativeUserPath);
            }
            internal set
            {
                this.RelativeUserPath = System.Text.Encoding.UTF8.GetBytes(value);
            }
        }
        
        /// <summary>
        /// Sent as one byte after the two strings: 255 for true and 0 for false on write, with any
        /// nonzero byte read as true.
        /// </summary>
        public Boolean IsRecursive
        {
            get;
            internal set;
        }
        

        internal static ListUserFileMetadataRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 27)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // Built through the private constructor, so IsRecursive is false until the final byte
            // of the payload is read.
            ListUserFileMetadataRequest request = new ListUserFileMetadataRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var requestVersion = reader.ReadInt32(); 
                if (requestVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                request.RootedUserBaseFile = SerializationHelper.CreateArray<System.Byte>( SerializationHelper.ReadArrayLength(reader, 1), 
                    () => 0 );
                SerializationHelper.DeserializeArray( request.RootedUserBaseFile,
                    () => reader.ReadByte() );
                request.RelativeUserPath = SerializationHelper.CreateArray<System.Byte>( SerializationHelper.ReadArrayLength(reader, 1), 
                    () => 0 );
                SerializationHelper.DeserializeArray( request.RelativeUserPath,
                    () => reader.ReadByte() );
                // The flag is the last byte of the payload, so it is read correctly only if both
                // preceding length prefixes were right. A wrong prefix shifts this read and
                // usually also trips the leftover-byte check.
                if (reader.ReadByte() == 0)
                {
                    request.IsRecursive = false;
                }
                else
                {
                    request.IsRecursive = true;
                }
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        ListUserFileMetadataResponse IRequest<ListUserFileMetadataResponse>.CreateResponse(Message message)
        {
            return ListUserFileMetadataResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message)
        {
            return ListUserFileMetadataResponse.CreateFrom(message);
        }
        
        /// <summary>
        /// Writes the version, the two length-prefixed strings, and the flag byte, in the same
        /// order CreateFrom reads them.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            byte[] mem = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(mem)))
            {
                writer.Write( RequestVersion );
                writer.Write( this.RootedUserBaseFile_Length );
                SerializationHelper.SerializeArray( RootedUserBaseFile,
                    ( serialize_value ) => { writer.Write( serialize_value ); } );
                writer.Write( this.RelativeUserPath_Length );
                SerializationHelper.SerializeArray( RelativeUserPath,
                    ( serialize_value ) => { writer.Write( serialize_value ); } );
                if (this.IsRecursive == false)
                {
                    writer.Write( (System.Byte)0 );
                }
                else
                {
                    writer.Write( (System.Byte)255 );
                }
                if (writer.BaseStream.Position != mem.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(4,27,contextKey),mem);
        }
        
        /// <summary>
        /// Example: base "ab" and path "x" with recursion give 4 + 4 + 2 + 4 + 1 + 1 = 16 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            return 0 
                + 4 // request version
                + 4 // RootedUserBaseFile Length
                + this.RootedUserBaseFile_Length
                + 4 // RelativeUserPath Length
                + this.RelativeUserPath_Length
                + 1; // IsRecursive
        }
    }
    
    /// <summary>
    /// Returns a list of entries after an Int32 entry count. Each entry holds a UTF-8 path, two
    /// date-time records and a 64-bit size.
    /// </summary>
    public sealed class ListUserFileMetadataResponse : IResponse
    {
        internal static readonly int RequestVersion = 1549662818;

        /// <summary>
        /// Starts empty, so an instance decoded with zero entries, or made by the private
        /// constructor, has a usable length.
        /// </summary>
        public UserFileMetadata[] Metadata { get; internal set; } = new UserFileMetadata[0];
        
        private ListUserFileMetadataResponse()
        {
        }
        
        /// <summary>
        /// The array is stored by reference and not copied, so later changes by the caller show up
        /// in ToMessage. Neither the array nor any element may be null, because Metadata_Length and
        /// the loops in ToMessage and getMessageDataSize dereference them.
        /// </summary>
        public ListUserFileMetadataResponse( 
            UserFileMetadata[] metadata)
        {
            this.Metadata = metadata;
            
        }
        
        internal Int32 Metadata_Length
        {
            get
            {
               return Metadata.Length;
            }           
        }
        
        

        internal static ListUserFileMetadataResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 27)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // Metadata starts empty here and is replaced by an array sized from the count read
            // below.
            ListUserFileMetadataResponse response = new ListUserFileMetadataResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var requestVersion = reader.ReadInt32(); 
                if (requestVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // Entries are made with the internal constructor, so each starts with an empty
                // path and new FileDateTime objects whose fields are overwritten in place. The
                // loop bound is the count just read.
                response.Metadata = SerializationHelper.CreateArray<UserFileMetadata>( SerializationHelper.ReadArrayLength(reader, 1), 
                    () => new UserFileMetadata() );
                for (int i = 0 ; i < response.Metadata_Length ; ++i)
                {
                    response.Metadata[i].RootedPath = SerializationHelper.CreateArray<System.Byte>( SerializationHelper.ReadArrayLength(reader, 1), 
                        () => 0 );
                    SerializationHelper.DeserializeArray( response.Metadata[i].RootedPath,
                        () => reader.ReadByte() );
                    // Fourteen Int32 values follow the path: the creation year, month, day, hour,
                    // minute, second and millisecond, then the same seven for modification.
                    // Nothing in the stream labels them, so their order must match ToMessage
                    // exactly, and no range check is applied to them here.
                    response.Metadata[i].CreationDateUtc.Year = reader.ReadInt32();
                    response.Metadata[i].CreationDateUtc.Month = reader.ReadInt32();
                    response.Metadata[i].CreationDateUtc.Day = reader.ReadInt32();
                    response.Metadata[i].CreationDateUtc.Hour = reader.ReadInt32();
                    response.Metadata[i].CreationDateUtc.Minute = reader.ReadInt32();
                    response.Metadata[i].CreationDateUtc.Second = reader.ReadInt32();
                    response.Metadata[i].CreationDateUtc.Millisecond = reader.ReadInt32();
                    response.Metadata[i].ModificationDateUtc.Year = reader.ReadInt32();
                    response.Metadata[i].ModificationDateUtc.Month = reader.ReadInt32();
                    response.Metadata[i].ModificationDateUtc.Day = reader.ReadInt32();
                    response.Metadata[i].ModificationDateUtc.Hour = reader.ReadInt32();
                    response.Metadata[i].ModificationDateUtc.Minute = reader.ReadInt32();
                    response.Metadata[i].ModificationDateUtc.Second = reader.ReadInt32();
                    response.Metadata[i].ModificationDateUtc.Millisecond = reader.ReadInt32();
                    // The size is read as an eight-byte Int64 and ends the entry; the next entry
                    // starts with its path length.
                    response.Metadata[i].FileSizeInBytes = reader.ReadInt64();
                }
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        /// <summary>
        /// Writes the entry count and then each entry's fields in the order CreateFrom reads them.
        /// The buffer check catches any field added here but not counted in getMessageDataSize.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            byte[] mem = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(mem)))
            {
                writer.Write( RequestVersion );
                // The count comes before the entries so CreateFrom can size its array before
                // reading any entry.
                writer.Write( this.Metadata_Length );
                for (int i = 0 ; i < Metadata_Length ; ++i)
                {
                    writer.Write( Metadata[i].RootedPath_Length );
                    SerializationHelper.SerializeArray( Metadata[i].RootedPath,
                        ( serialize_value ) => { writer.Write( serialize_value ); } );
                    writer.Write( Metadata[i].CreationDateUtc.Year );
                    writer.Write( Metadata[i].CreationDateUtc.Month );
                    writer.Write( Metadata[i].CreationDateUtc.Day );
                    writer.Write( Metadata[i].CreationDateUtc.Hour );
                    writer.Write( Metadata[i].CreationDateUtc.Minute );
                    writer.Write( Metadata[i].CreationDateUtc.Second );
                    writer.Write( Metadata[i].CreationDateUtc.Millisecond );
                    writer.Write( Metadata[i].ModificationDateUtc.Year );
                    writer.Write( Metadata[i].ModificationDateUtc.Month );
                    writer.Write( Metadata[i].ModificationDateUtc.Day );
                    writer.Write( Metadata[i].ModificationDateUtc.Hour );
                    writer.Write( Metadata[i].ModificationDateUtc.Minute );
                    writer.Write( Metadata[i].ModificationDateUtc.Second );
                    writer.Write( Metadata[i].ModificationDateUtc.Millisecond );
                    writer.Write( Metadata[i].FileSizeInBytes );
                }
                if (writer.BaseStream.Position != mem.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(4,27,contextKey),mem);
        }
        
        /// <summary>
        /// Each entry costs 4 + its path bytes + 14 × 4 + 8, that is, its path bytes + 68. Example:
        /// two entries with 10-byte and 3-byte paths give 8 + 78 + 71 = 157 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            var size = 0 
                + 4 // request version
                + 4; // Metadata Length
            // Walks the same entries as ToMessage, so both must agree on the fields of each entry.
            for (int i =0 ; i < Metadata_Length ; ++i)
            {
                size += 4; // RootedPath Length
                size += Metadata[i].RootedPath_Length;
                size += 4; // CreationDateUtc
                size += 4; // CreationDateUtc
                size += 4; // CreationDateUtc
                size += 4; // CreationDateUtc
                size += 4; // CreationDateUtc
                size += 4; // CreationDateUtc
                size += 4; // CreationDateUtc
                size += 4; // ModificationDateUtc
                size += 4; // ModificationDateUtc
                size += 4; // ModificationDateUtc
                size += 4; // ModificationDateUtc
                size += 4; // ModificationDateUtc
                size += 4; // ModificationDateUtc
                size += 4; // ModificationDateUtc
                size += 8; // FileSizeInBytes
            }

            return size;
        }
        
        /// <summary>
        /// Its path is kept as UTF-8 bytes, like the request strings. The two date fields are
        /// objects that CreateFrom fills one field at a time.
        /// </summary>
        public class UserFileMetadata
        {
            internal byte[] RootedPath { get; set; } = new byte[0];
        
            /// <summary>
            /// File creation date represented in Coordinated Universal Time (UTC).
            /// </summary>
            public FileDateTime CreationDateUtc { get; internal set; } = new FileDateTime();
            public FileDateTime ModificationDateUtc { get; internal set; } = new FileDateTime();
            
            /// <summary>
            /// Used by CreateFrom, which relies on the default initializers to supply non-null
            /// FileDateTime objects before writing into them.
            /// </summary>
            internal UserFileMetadata() 
            {
            }
            
            /// <summary>
            /// The path is encoded to UTF-8 and throws on null. The two FileDateTime values are
            /// stored as given and must not be null, since ToMessage reads their fields.
            /// </summary>
            public UserFileMetadata( 
                string rootedPath, 
                FileDateTime creationDateUtc, 
                FileDateTime modificationDateUtc, 
                Int64 fileSizeInBytes)
            {
                this.RootedPath_String = rootedPath;
                this.CreationDateUtc = creationDateUtc;
                this.ModificationDateUtc = modificationDateUtc;
                this.FileSizeInBytes = fileSizeInBytes;
            }    

            /// <summary>
            /// Counts bytes, like the request length properties; it is used for the per-entry
            /// prefix and in the size calculation.
            /// </summary>
            internal Int32 RootedPath_Length
            {
                get
                {
                    return RootedPath.Length;
                }
            }
    
            public String RootedPath_String
            {
                get
                {
                    return Encoding.UTF8.GetString(RootedPath);
                }
                internal set
                {
                    this.RootedPath = System.Text.Encoding.UTF8.GetBytes(value);
                }
            }
            /// <summary>
            /// Serialized as eight bytes. The type is signed, so nothing here rules out negative
            /// values.
            /// </summary>
            public Int64 FileSizeInBytes
            {
                get;
                internal set;
            }
        }
    }
    
    /// <summary>
    /// Asks for server logs and takes no parameters. Its payload is only the version tag, and it is
    /// routed under subcode 50.
    /// </summary>
    public sealed class GetServerLogsRequest : IRequest<GetServerLogsResponse>
    {
        internal static readonly int RequestVersion = -1303229808;

        public GetServerLogsRequest()
        {
        }
        

        /// <summary>
        /// Any payload beyond the four version bytes is rejected, so adding a field means changing
        /// both the sender and this reader.
        /// </summary>
        internal static GetServerLogsRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 50)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            GetServerLogsRequest request = new GetServerLogsRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var requestVersion = reader.ReadInt32(); 
                if (requestVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        GetServerLogsResponse IRequest<GetServerLogsResponse>.CreateResponse(Message message)
        {
            return GetServerLogsResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message)
        {
            return GetServerLogsResponse.CreateFrom(message);
        }
        
        /// <summary>
        /// Produces a fixed four-byte payload whatever the instance's state.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            byte[] mem = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(mem)))
            {
                writer.Write( RequestVersion );
                if (writer.BaseStream.Position != mem.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(4,50,contextKey),mem);
        }
        
        private int getMessageDataSize()
        {
            return 0 
                + 4; // request version
        }
    }
}
