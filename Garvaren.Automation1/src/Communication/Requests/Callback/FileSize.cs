/*
 * Asks the peer for the size in bytes of an open file and carries the size back as a signed 64-bit
 * value. Both bodies are 12 bytes: the request holds the version marker and the file handle, and
 * the response holds the marker and the size. Both travel under opcode 0x6, subcode 0x9. ToMessage
 * writes each body into a fixed buffer, and CreateFrom rebuilds it after checking routing, marker
 * and exact length.
 */
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    /// <summary>
    /// Gets the size of an open file.
    /// </summary>
    public sealed class FileSizeRequest : IRequest<FileSizeResponse>
    {
        #region Fields
        /// <summary>
        /// Written first in every request body and compared with the first four bytes on read; a
        /// peer using another value gets a version-mismatch exception instead of a misread handle.
        /// </summary>
        internal static readonly int RequestVersion = unchecked((int)0xb153de98);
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

        #endregion

        #region Constructors
        /// <summary>
        /// Left empty so CreateFrom can create the instance and fill FileHandle only after the
        /// message checks pass.
        /// </summary>
        private FileSizeRequest()
        {

        }

		/// <summary>
		/// Initializes a new instance of the <see cref="FileSizeRequest"/> class
		/// with all its parameters set to the provided values.
		/// </summary>
		/// <param name="fileHandle">Handle for an open file.</param>
		public FileSizeRequest(ulong fileHandle)
        {
            this.FileHandle = fileHandle;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Subcode 0x9 separates this request from the other file operations under opcode 0x6; the
        /// body holds only the single handle written by ToMessage.
        /// </summary>
        internal static FileSizeRequest CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (ushort)0x6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (ushort)0x9)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FileSizeRequest request = new FileSizeRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // An 11-byte body leaves only 7 bytes for the handle and the read throws; a
                // 12-byte body fills the handle from bytes 4–11.
                request.FileHandle = reader.ReadUInt64();

                // Reached only after a full read; a 20-byte body, for instance, stops at position
                // 12 and is refused.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Returns the typed reply for callers that use the generic interface; the untyped form
        /// below does the same through IResponse.
        /// </summary>
        FileSizeResponse IRequest<FileSizeResponse>.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return FileSizeResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return FileSizeResponse.CreateFrom(message);
        }

        /// <summary>
        /// The body is the marker, then the handle; the routing key carries the caller's context
        /// key, which is not part of the body and is not checked by CreateFrom.
        /// </summary>
        Garvaren.Automation1.Communication.ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            int messageSize = this.getMessageDataSize();

            byte[] messageData = new byte[messageSize];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.FileHandle);

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Garvaren.Automation1.Communication.ClientServer.Message(
                new Garvaren.Automation1.Communication.ClientServer.RoutingKey((ushort)0x6, (ushort)0x9, contextKey), 
                messageData);
        }

        /// <summary>
        /// A 4-byte marker plus an 8-byte handle.
        /// </summary>
        private int getMessageDataSize()
        {
            return 4+8;
        }
        #endregion
    }

    /// <summary>
    /// Response for <see cref="FileSizeRequest"/> .
    /// </summary>
    public sealed class FileSizeResponse : IResponse
    {
        #region Fields
        internal static readonly int RequestVersion = unchecked((int)0xb153de98);
        #endregion

        #region Properties

        /// <summary>
        /// Size of the file in bytes.
        /// </summary>
        public long Size 
        {
            get;
            internal set; 
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Used only by CreateFrom; Size is 0 until the body has been read.
        /// </summary>
        private FileSizeResponse()
        {

        }

		/// <summary>
		/// Initializes a new instance of the <see cref="FileSizeResponse"/> class
		/// with all its parameters set to the provided values.
		/// </summary>
		/// <param name="size">Size of the file in bytes.</param>
		public FileSizeResponse(long size)
        {
            this.Size = size;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Applies the same checks as the request before taking the size from bytes 4–11.
        /// </summary>
        internal static FileSizeResponse CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (ushort)0x6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (ushort)0x9)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FileSizeResponse response = new FileSizeResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // A signed 64-bit read, so a negative value sent by the peer is passed on as it
                // is.
                response.Size = reader.ReadInt64();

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
                // Written little-endian; a size of 1024 becomes 00 04 00 00 00 00 00 00 after the
                // marker.
                writer.Write(this.Size);

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Garvaren.Automation1.Communication.ClientServer.Message(
                new Garvaren.Automation1.Communication.ClientServer.RoutingKey((ushort)0x6, (ushort)0x9, contextKey), 
                messageData);
        }

        private int getMessageDataSize()
        {
            // A 4-byte marker plus an 8-byte size.
            return 4+8;
        }
        #endregion
    }
}
