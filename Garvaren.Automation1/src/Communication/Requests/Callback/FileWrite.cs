/*
 * Sends a block of bytes to be written to an open file, with a flag marking the data as text or
 * binary, and receives an empty acknowledgement. The request body varies in length: the version
 * marker, the 64-bit handle, one flag byte, a 32-bit element count and then the bytes themselves,
 * all under opcode 0x6, subcode 0x8. getMessageDataSize computes that length from BinaryData
 * before ToMessage fills the buffer. CreateFrom reads the count first to size the array it then
 * fills. The response holds only the marker.
 */
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    /// <summary>
    /// Writes binary data to an open file.
    /// </summary>
    /// <remarks>File must be opened for writing.</remarks>
    public sealed class FileWriteRequest : IRequest<FileWriteResponse>
    {
        #region Fields
        /// <summary>
        /// The first four bytes of each body; checked on read, so a body with another layout is
        /// refused before its variable-length part is parsed.
        /// </summary>
        internal static readonly int RequestVersion = unchecked((int)0xc975eb77);
        #endregion

        #region Properties

        /// <summary>
        /// Handle for an open file.
        /// </summary>
        public ulong FileHandle 
        {
            get;
            internal set; 
        }

        /// <summary>
        /// Text or binary.
        /// </summary>
        public bool IsText 
        {
            get;
            internal set; 
        }

        /// <summary>
        /// Data to write to the file.
        /// </summary>
        public byte[] BinaryData 
        {
			get; 
			internal set; 
		} = ((byte[])(new byte[0]));
        /// <summary>
        /// Reads the length of BinaryData directly, so BinaryData must be non-null whenever the
        /// message size is computed or the count is written.
        /// </summary>
        internal int BinaryData_Length
        {
            get { return this.BinaryData.Length; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Used only by CreateFrom; BinaryData starts as an empty array and is replaced once the
        /// count has been read.
        /// </summary>
        private FileWriteRequest()
        {

        }

		/// <summary>
		/// Initializes a new instance of the <see cref="FileWriteRequest"/> class
		/// with all its parameters set to the provided values.
		/// </summary>
		/// <param name="fileHandle">Handle for an open file.</param>
		/// <param name="isText">Text or binary.</param>
		/// <param name="binaryData">Data to write to the file.</param>
		public FileWriteRequest(ulong fileHandle, bool isText, byte[] binaryData)
        {
            this.FileHandle = fileHandle;
            this.IsText = isText;
            this.BinaryData = binaryData;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Checks null, opcode 0x6 and subcode 0x8, then reads the handle, flag, count and bytes in
        /// the order ToMessage writes them.
        /// </summary>
        internal static FileWriteRequest CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (ushort)0x6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (ushort)0x8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FileWriteRequest request = new FileWriteRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                request.FileHandle = reader.ReadUInt64();
                // Any nonzero flag byte means text; only 0 means binary.
                if (reader.ReadByte() == 0)
                {
                    request.IsText = false;
                }
                else
                {
                    request.IsText = true;
                }

                // The array is sized from the 32-bit count that comes before the bytes. A count
                // larger than the bytes that remain is refused before the array is created.
                request.BinaryData = SerializationHelper.CreateArray<byte>(
                    SerializationHelper.ReadArrayLength(reader, 1),
                    () => { return default(byte);});
                // The lambda pulls one byte from the same reader each time it is called, so the
                // data is taken straight after the 4-byte count, starting at offset 17.
                SerializationHelper.DeserializeArray<byte>(
                    request.BinaryData, 
                    () => { return reader.ReadByte(); });

                // For a count of 3 the body must be exactly 20 bytes; one extra trailing byte
                // leaves the position at 20 of 21 and is refused.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Decodes the reply through FileWriteResponse.CreateFrom, which accepts only the 4-byte
        /// marker.
        /// </summary>
        FileWriteResponse IRequest<FileWriteResponse>.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return FileWriteResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return FileWriteResponse.CreateFrom(message);
        }

        /// <summary>
        /// Builds the body into a buffer sized by getMessageDataSize; the flag goes out as 0xff for
        /// text and 0 for binary.
        /// </summary>
        Garvaren.Automation1.Communication.ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            int messageSize = this.getMessageDataSize();

            byte[] messageData = new byte[messageSize];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.FileHandle);
                if (!this.IsText)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)0xff);
                }

                // The count written here, ahead of the bytes, is the value CreateFrom reads back
                // through ReadArrayLength to size its array.
                int binarydata_Length = this.BinaryData_Length;
                writer.Write(binarydata_Length);
                SerializationHelper.SerializeArray(
                    this.BinaryData, 
                    serialize_value => { writer.Write(serialize_value); });

                // A shortfall against the computed size is caught here; writing past the end would
                // instead throw from the fixed-size stream.
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Garvaren.Automation1.Communication.ClientServer.Message(
                new Garvaren.Automation1.Communication.ClientServer.RoutingKey((ushort)0x6, (ushort)0x8, contextKey), 
                messageData);
        }

        private int getMessageDataSize()
        {
            // Marker 4, handle 8, flag 1, count 4, plus one byte per element, so 3 data bytes give
            // 4+8+1+4+3 = 20. The count-and-data part is computed unchecked, so a length close to
            // int.MaxValue wraps instead of throwing within this sum.
            return 4+8+1+unchecked(4+(1 * this.BinaryData_Length));
        }
        #endregion
    }

    /// <summary>
    /// Response for <see cref="FileWriteRequest"/> .
    /// </summary>
    public sealed class FileWriteResponse : IResponse
    {
        #region Fields
        internal static readonly int RequestVersion = unchecked((int)0xc975eb77);
        #endregion

        #region Constructors
        /// <summary>
        /// Validates routing and marker, and accepts the reply only when the body ends right after
        /// the marker.
        /// </summary>
        internal static FileWriteResponse CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (ushort)0x6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (ushort)0x8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FileWriteResponse response = new FileWriteResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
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
        #endregion

        #region Methods
        Garvaren.Automation1.Communication.ClientServer.Message IResponse.ToMessage(int contextKey)
        {
            int messageSize = this.getMessageDataSize();

            byte[] messageData = new byte[messageSize];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Replies reuse opcode 0x6 and subcode 0x8, so the request's CreateResponse accepts
            // them.
            return new Garvaren.Automation1.Communication.ClientServer.Message(
                new Garvaren.Automation1.Communication.ClientServer.RoutingKey((ushort)0x6, (ushort)0x8, contextKey), 
                messageData);
        }

        private int getMessageDataSize()
        {
            return 4;
        }
        #endregion
    }
}
