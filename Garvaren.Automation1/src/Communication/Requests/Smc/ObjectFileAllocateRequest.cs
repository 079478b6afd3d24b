/*
 * Asks the controller to allocate space for an object file and returns the index it assigns, as
 * binary Messages routed by opcode 3 and subcode 79. The request carries the handle as
 * length-prefixed UTF-8 bytes, then the byte count, then a one-byte executable flag. The response
 * carries the object file index. Callers set the handle as a string, which is held internally as
 * bytes, so the length prefix and buffer size count encoded bytes. Each CreateFrom checks the
 * routing key and version, reads fields in write order and rejects leftover bytes.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System;
    using System.IO;
    using System.Text;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// The request that allocates memory on the controller for an object file.
    /// </summary>
    public sealed class ObjectFileAllocateRequest : IRequest<ObjectFileAllocateResponse>, IRequest
    {
        /// <summary>
        /// Must equal ObjectFileAllocateResponse.RequestVersion; both classes write and check the
        /// same stamp.
        /// </summary>
        internal static readonly int RequestVersion = 316033569;

        private ObjectFileAllocateRequest()
        {
        }

        /// <summary>
        /// Create a request with all its data.
        /// </summary>
        /// <param name="objectFileHandle">The handle of the object file.</param>
        /// <param name="numberOfBytes">The number of bytes to allocate.</param>
        /// <param name="isExecutable">Indicates if the object file is executable.</param>
        public ObjectFileAllocateRequest(string objectFileHandle, uint numberOfBytes, bool isExecutable)
        {
            // Assigning through the string property encodes the handle to UTF-8 bytes at once; a
            // null handle makes Encoding.UTF8.GetBytes throw ArgumentNullException here.
            this.ObjectFileHandle_String = objectFileHandle;
            this.NumberOfBytes = numberOfBytes;
            this.IsExecutable = isExecutable;
        }

        /// <summary>
        /// Holds the raw UTF-8 bytes that go on the wire; ObjectFileHandle_String decodes them
        /// again on every read.
        /// </summary>
        internal byte[] ObjectFileHandle { get; set; } = new byte[0];

        /// <summary>
        /// A byte count, not a character count. A handle containing 'é' takes two bytes for that
        /// character, and this value drives both the length prefix and the buffer size.
        /// </summary>
        internal int ObjectFileHandle_Length
        {
            get { return this.ObjectFileHandle.Length; }
        }

        /// <summary>
        /// The handle of the object file.
        /// </summary>
        public System.String ObjectFileHandle_String
        {
            get { return Encoding.UTF8.GetString(this.ObjectFileHandle); }
            internal set { this.ObjectFileHandle = Encoding.UTF8.GetBytes(value); }
        }

        /// <summary>
        /// The number of bytes to allocate.
        /// </summary>
        public System.UInt32 NumberOfBytes { get; internal set; }

        /// <summary>
        /// Indicates if the object file is executable.
        /// </summary>
        public System.Boolean IsExecutable { get; internal set; }

        /// <summary>
        /// Reads the version, the length-prefixed handle bytes, the 4-byte NumberOfBytes and the
        /// flag byte, in exactly the order ToMessage writes them. A payload that ends early throws
        /// from BinaryReader before the final length check.
        /// </summary>
        internal static ObjectFileAllocateRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 79)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new ObjectFileAllocateRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // Allocates the handle array at the length taken from the payload. The next line
                // fills it byte by byte, and the bytes stay undecoded until
                // ObjectFileHandle_String is read.
                request.ObjectFileHandle = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), new Func<byte>(() => 0));
                SerializationHelper.DeserializeArray<byte>(request.ObjectFileHandle, new Func<byte>(() => reader.ReadByte()));
                request.NumberOfBytes = reader.ReadUInt32();
                // Any nonzero byte decodes as executable, while ToMessage writes only 255 or 0.
                request.IsExecutable = reader.ReadByte() != 0;
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }

        ObjectFileAllocateResponse IRequest<ObjectFileAllocateResponse>.CreateResponse(Message message)
        {
            return ObjectFileAllocateResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return ObjectFileAllocateResponse.CreateFrom(message);
        }

        /// <summary>
        /// The buffer size depends on the handle's encoded length, so it is computed before
        /// writing. The fixed MemoryStream cannot grow past it, and the position check catches any
        /// shortfall.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                // The 4-byte handle length precedes the handle bytes, which is how CreateFrom
                // knows where NumberOfBytes starts.
                writer.Write(this.ObjectFileHandle_Length);
                SerializationHelper.SerializeArray<byte>(this.ObjectFileHandle, new Action<byte>(value => writer.Write(value)));
                writer.Write(this.NumberOfBytes);
                // One byte, 255 for true and 0 for false.
                writer.Write(this.IsExecutable ? (byte)255 : (byte)0);
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(3, 79, contextKey), data);
        }

        private int getMessageDataSize()
        {
            // Example: handle "ab" gives 4 (version) + 4 (length) + 2 (bytes) + 4 (NumberOfBytes)
            // + 1 (flag) = 15 bytes.
            return sizeof(int) + sizeof(int) + this.ObjectFileHandle_Length + sizeof(uint) + sizeof(byte);
        }
    }

    /// <summary>
    /// The response for <see cref="ObjectFileAllocateRequest"/>.
    /// </summary>
    public sealed class ObjectFileAllocateResponse : IResponse
    {
        /// <summary>
        /// Same stamp as the request; a reply with another value fails CreateFrom with a version
        /// mismatch.
        /// </summary>
        internal static readonly int RequestVersion = 316033569;

        /// <summary>
        /// Create an empty response.
        /// </summary>
        private ObjectFileAllocateResponse()
        {
        }

        /// <summary>
        /// Create a response with all its data.
        /// </summary>
        /// <param name="objectFileIndex">The index of this object file. This can be used by tasks to reference and locate object files.</param>
        public ObjectFileAllocateResponse(uint objectFileIndex)
        {
            this.ObjectFileIndex = objectFileIndex;
        }

        /// <summary>
        /// The index of this object file. This can be used by tasks to reference and locate object files.
        /// </summary>
        /// <remarks>
        /// This value is returned by the controller after finishing the command.
        /// </remarks>
        public System.UInt32 ObjectFileIndex { get; internal set; }

        /// <summary>
        /// The reply payload must be exactly 8 bytes: the version stamp, then the index as a uint.
        /// </summary>
        internal static ObjectFileAllocateResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 79)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new ObjectFileAllocateResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                response.ObjectFileIndex = reader.ReadUInt32();
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return response;
        }

        /// <summary>
        /// Writes the version and the index into an 8-byte buffer, routed with the same opcode and
        /// subcode as the request.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.ObjectFileIndex);
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(3, 79, contextKey), data);
        }

        private int getMessageDataSize()
        {
            return sizeof(int) + sizeof(uint);
        }
    }
}
