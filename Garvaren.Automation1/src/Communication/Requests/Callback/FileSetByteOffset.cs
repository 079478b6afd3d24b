/*
 * Tells the peer to move the position in an open file and receives an empty acknowledgement. The
 * request gives the handle, a signed distance and the point that distance is measured from. Its
 * body is 24 bytes: the version marker, the handle, the position and the offset origin as a 32-bit
 * integer, all under opcode 0x6, subcode 0xa. The response carries only the marker. Each class's
 * ToMessage produces the bytes that the same class's CreateFrom reads back, and the request's
 * CreateResponse validates the reply.
 */
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    /// <summary>
    /// Sets the current byte offset in an open file.
    /// </summary>
    public sealed class FileSetByteOffsetRequest : IRequest<FileSetByteOffsetResponse>
    {
        #region Fields
        /// <summary>
        /// Leads every body in both directions and is compared on read, which rejects a body whose
        /// layout belongs to a different version.
        /// </summary>
        internal static readonly int RequestVersion = unchecked((int)0x6ff55800);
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
        /// Stream position to set.
        /// </summary>
        public long StreamPosition 
        {
            get;
            internal set; 
        }

        /// <summary>
        /// Initial location from which to offset the stream position.
        /// </summary>
        public OffsetLocation InitialOffsetLocation 
        {
            get;
            internal set; 
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Used only by CreateFrom, which assigns the three properties from the body after the
        /// routing and marker checks.
        /// </summary>
        private FileSetByteOffsetRequest()
        {

        }

		/// <summary>
		/// Initializes a new instance of the <see cref="FileSetByteOffsetRequest"/> class
		/// with all its parameters set to the provided values.
		/// </summary>
		/// <param name="fileHandle">Handle for an open file.</param>
		/// <param name="streamPosition">Stream position to set.</param>
		/// <param name="initialOffsetLocation">Initial location from which to offset the stream position.</param>
		public FileSetByteOffsetRequest(ulong fileHandle, long streamPosition, OffsetLocation initialOffsetLocation)
        {
            this.FileHandle = fileHandle;
            this.StreamPosition = streamPosition;
            this.InitialOffsetLocation = initialOffsetLocation;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Refuses null, then any opcode other than 0x6 or any subcode other than 0xa, before
        /// reading; the field reads then follow exactly the write order in ToMessage.
        /// </summary>
        internal static FileSetByteOffsetRequest CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (ushort)0x6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (ushort)0xa)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FileSetByteOffsetRequest request = new FileSetByteOffsetRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Layout: bytes 4–11 hold the handle, 12–19 the position and 20–23 the origin; a
                // body cut short inside any of these throws from the reader.
                request.FileHandle = reader.ReadUInt64();
                // Read as signed, so a negative value such as -16 arrives as -16.
                request.StreamPosition = reader.ReadInt64();
                // The cast accepts any 32-bit value, including ones that match no named
                // OffsetLocation member; no range check is made here.
                request.InitialOffsetLocation = (OffsetLocation)(reader.ReadInt32());

                // Anything after byte 23 is refused: a 28-byte body reaches position 24 and fails.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Both CreateResponse forms hand the reply to FileSetByteOffsetResponse.CreateFrom, which
        /// expects a body that is exactly the 4-byte marker.
        /// </summary>
        FileSetByteOffsetResponse IRequest<FileSetByteOffsetResponse>.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return FileSetByteOffsetResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return FileSetByteOffsetResponse.CreateFrom(message);
        }

        /// <summary>
        /// Writes the four fields into a 24-byte buffer in the order CreateFrom reads them. The
        /// origin is written through its int value, so it always takes exactly 4 bytes on the wire.
        /// </summary>
        Garvaren.Automation1.Communication.ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            int messageSize = this.getMessageDataSize();

            byte[] messageData = new byte[messageSize];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.FileHandle);
                writer.Write(this.StreamPosition);
                writer.Write((int)(this.InitialOffsetLocation));

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Garvaren.Automation1.Communication.ClientServer.Message(
                new Garvaren.Automation1.Communication.ClientServer.RoutingKey((ushort)0x6, (ushort)0xa, contextKey), 
                messageData);
        }

        /// <summary>
        /// 4 for the marker, 8 for the handle, 8 for the position and 4 for the origin, 24 in all.
        /// </summary>
        private int getMessageDataSize()
        {
            return 4+8+8+4;
        }
        #endregion
    }

    /// <summary>
    /// Response for <see cref="FileSetByteOffsetRequest"/> .
    /// </summary>
    public sealed class FileSetByteOffsetResponse : IResponse
    {
        #region Fields
        internal static readonly int RequestVersion = unchecked((int)0x6ff55800);
        #endregion

        #region Constructors
        /// <summary>
        /// Checks routing and marker, and accepts the reply only when nothing follows the marker.
        /// </summary>
        internal static FileSetByteOffsetResponse CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (ushort)0x6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (ushort)0xa)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FileSetByteOffsetResponse response = new FileSetByteOffsetResponse();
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

            // Replies use the same opcode and subcode as the request, which the request's
            // CreateResponse checks.
            return new Garvaren.Automation1.Communication.ClientServer.Message(
                new Garvaren.Automation1.Communication.ClientServer.RoutingKey((ushort)0x6, (ushort)0xa, contextKey), 
                messageData);
        }

        private int getMessageDataSize()
        {
            return 4;
        }
        #endregion
    }
}
