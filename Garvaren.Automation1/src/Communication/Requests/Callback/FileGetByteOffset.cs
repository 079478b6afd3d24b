/*
 * Asks the peer for the current byte position in an open file, which is identified by a 64-bit
 * handle, and carries the position back. The request body is the version marker followed by the
 * handle, 12 bytes. The response body is the same marker followed by a signed 64-bit position,
 * also 12 bytes, and both travel under opcode 0x6, subcode 0xb. Each side builds its message with
 * ToMessage, and the other side rebuilds it with CreateFrom, which checks the routing values, the
 * marker and the exact length before returning.
 */
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    /// <summary>
    /// Gets the current byte offset in an open file.
    /// </summary>
    public sealed class FileGetByteOffsetRequest : IRequest<FileGetByteOffsetResponse>
    {
        #region Fields
        /// <summary>
        /// Leads every body in both directions; a body whose first four bytes differ is refused
        /// before the handle or position is read.
        /// </summary>
        internal static readonly int RequestVersion = unchecked((int)0xc6afb1c8);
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
        /// Left empty for CreateFrom, which assigns FileHandle only after validating the message;
        /// until then FileHandle is 0.
        /// </summary>
        private FileGetByteOffsetRequest()
        {

        }

		/// <summary>
		/// Initializes a new instance of the <see cref="FileGetByteOffsetRequest"/> class
		/// with all its parameters set to the provided values.
		/// </summary>
		/// <param name="fileHandle">Handle for an open file.</param>
		public FileGetByteOffsetRequest(ulong fileHandle)
        {
            this.FileHandle = fileHandle;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Checks for null, then opcode 0x6 and subcode 0xb, before opening a reader, so a message
        /// routed to another file operation is rejected even if its body is also 12 bytes long.
        /// </summary>
        internal static FileGetByteOffsetRequest CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (ushort)0x6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (ushort)0xb)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FileGetByteOffsetRequest request = new FileGetByteOffsetRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Bytes 4–11 hold the handle in little-endian order; an 8-byte body (the marker
                // plus half a handle) throws an end-of-stream error here.
                request.FileHandle = reader.ReadUInt64();

                // Only an exact 12-byte body passes: a 16-byte body reads to position 12 and fails
                // here.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// The reply is validated by the response class's CreateFrom, which expects the same opcode
        /// and subcode and a 12-byte body.
        /// </summary>
        FileGetByteOffsetResponse IRequest<FileGetByteOffsetResponse>.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return FileGetByteOffsetResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return FileGetByteOffsetResponse.CreateFrom(message);
        }

        /// <summary>
        /// Writes the marker, then the handle, into a 12-byte buffer; the caller's context key goes
        /// into the routing key and not into the body.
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
                new Garvaren.Automation1.Communication.ClientServer.RoutingKey((ushort)0x6, (ushort)0xb, contextKey), 
                messageData);
        }

        /// <summary>
        /// A 4-byte version plus an 8-byte handle; any change to the field list must keep this sum,
        /// the writes and the reads aligned.
        /// </summary>
        private int getMessageDataSize()
        {
            return 4+8;
        }
        #endregion
    }

    /// <summary>
    /// Response for <see cref="FileGetByteOffsetRequest"/> .
    /// </summary>
    public sealed class FileGetByteOffsetResponse : IResponse
    {
        #region Fields
        internal static readonly int RequestVersion = unchecked((int)0xc6afb1c8);
        #endregion

        #region Properties

        /// <summary>
        /// Current position in the byte stream within the file.
        /// </summary>
        public long StreamPosition 
        {
            get;
            internal set; 
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Used only by CreateFrom, so StreamPosition can be set after the message has been
        /// checked.
        /// </summary>
        private FileGetByteOffsetResponse()
        {

        }

		/// <summary>
		/// Initializes a new instance of the <see cref="FileGetByteOffsetResponse"/> class
		/// with all its parameters set to the provided values.
		/// </summary>
		/// <param name="streamPosition">Current position in the byte stream within the file.</param>
		public FileGetByteOffsetResponse(long streamPosition)
        {
            this.StreamPosition = streamPosition;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Accepts only replies under opcode 0x6, subcode 0xb with the matching marker; because of
        /// the order of the checks, a null message is reported before any routing mismatch.
        /// </summary>
        internal static FileGetByteOffsetResponse CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (ushort)0x6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (ushort)0xb)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FileGetByteOffsetResponse response = new FileGetByteOffsetResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The position is read as a signed 64-bit value, so a negative value sent by the
                // peer comes through unchanged rather than being rejected.
                response.StreamPosition = reader.ReadInt64();

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Writes the marker and then the position as an 8-byte little-endian value; for a position
        /// of 300 the body is the marker followed by 2C 01 00 00 00 00 00 00.
        /// </summary>
        Garvaren.Automation1.Communication.ClientServer.Message IResponse.ToMessage(int contextKey)
        {
            int messageSize = this.getMessageDataSize();

            byte[] messageData = new byte[messageSize];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.StreamPosition);

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Garvaren.Automation1.Communication.ClientServer.Message(
                new Garvaren.Automation1.Communication.ClientServer.RoutingKey((ushort)0x6, (ushort)0xb, contextKey), 
                messageData);
        }

        /// <summary>
        /// Matches the 4-byte marker plus the 8-byte position written in ToMessage.
        /// </summary>
        private int getMessageDataSize()
        {
            return 4+8;
        }
        #endregion
    }
}
