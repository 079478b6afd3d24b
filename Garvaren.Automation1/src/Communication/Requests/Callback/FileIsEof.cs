/*
 * Asks the peer whether the position in an open file has reached its end and returns the answer as
 * a flag. The request carries the version marker and a 64-bit handle, 12 bytes. The reply carries
 * the marker and a single flag byte, 5 bytes, and both use opcode 0x6, subcode 0xc. CreateFrom on
 * each class validates routing, marker and exact length before filling the instance made by its
 * private constructor, and the request's CreateResponse turns a received reply into a
 * FileIsEofResponse.
 */
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    /// <summary>
    /// Determines if the file offset location is at the end of file.
    /// </summary>
    public sealed class FileIsEofRequest : IRequest<FileIsEofResponse>
    {
        #region Fields
        /// <summary>
        /// The first four bytes of each body; compared on read, so a body laid out for a different
        /// version is rejected before the handle is touched.
        /// </summary>
        internal static readonly int RequestVersion = unchecked((int)0xbbf973bd);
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
        /// Reserved for CreateFrom, which fills FileHandle once the message has passed its checks.
        /// </summary>
        private FileIsEofRequest()
        {

        }

		/// <summary>
		/// Initializes a new instance of the <see cref="FileIsEofRequest"/> class
		/// with all its parameters set to the provided values.
		/// </summary>
		/// <param name="fileHandle">Handle for an open file.</param>
		public FileIsEofRequest(ulong fileHandle)
        {
            this.FileHandle = fileHandle;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Rejects a null message, then anything not under opcode 0x6 and subcode 0xc. The routing
        /// check runs before the body is read, so another 12-byte file request cannot be decoded as
        /// this one.
        /// </summary>
        internal static FileIsEofRequest CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (ushort)0x6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (ushort)0xc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FileIsEofRequest request = new FileIsEofRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The handle occupies bytes 4–11; if fewer than 8 bytes follow the marker, the
                // read throws instead of returning a partial handle.
                request.FileHandle = reader.ReadUInt64();

                // A body with extra bytes after the handle, say 13 bytes, stops at position 12 and
                // is refused.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Both interface forms forward to FileIsEofResponse.CreateFrom, so typed and untyped
        /// callers decode the flag the same way.
        /// </summary>
        FileIsEofResponse IRequest<FileIsEofResponse>.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return FileIsEofResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return FileIsEofResponse.CreateFrom(message);
        }

        /// <summary>
        /// Builds the 12-byte body, marker then handle, and sends it under opcode 0x6, subcode 0xc
        /// with the caller's context key.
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
                new Garvaren.Automation1.Communication.ClientServer.RoutingKey((ushort)0x6, (ushort)0xc, contextKey), 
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
    /// Response for <see cref="FileIsEofRequest"/> .
    /// </summary>
    public sealed class FileIsEofResponse : IResponse
    {
        #region Fields
        internal static readonly int RequestVersion = unchecked((int)0xbbf973bd);
        #endregion

        #region Properties

        /// <summary>
        /// True if file offset location is end of file.
        /// </summary>
        public bool IsEof 
        {
            get;
            internal set; 
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Used only by CreateFrom; IsEof starts false and is then set from the flag byte.
        /// </summary>
        private FileIsEofResponse()
        {

        }

		/// <summary>
		/// Initializes a new instance of the <see cref="FileIsEofResponse"/> class
		/// with all its parameters set to the provided values.
		/// </summary>
		/// <param name="isEof">True if file offset location is end of file.</param>
		public FileIsEofResponse(bool isEof)
        {
            this.IsEof = isEof;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Validates a reply the same way the request is validated: null, opcode, subcode, marker,
        /// then an exact length of 5 bytes.
        /// </summary>
        internal static FileIsEofResponse CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (ushort)0x6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (ushort)0xc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FileIsEofResponse response = new FileIsEofResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Any nonzero byte decodes as true; only 0 decodes as false.
                if (reader.ReadByte() == 0)
                {
                    response.IsEof = false;
                }
                else
                {
                    response.IsEof = true;
                }

                // A reply with more than one byte after the marker, such as 6 bytes, fails here; a
                // reply with no byte after the marker throws from ReadByte first.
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
                // True goes out as 0xff and false as 0, so a received 0x01 decodes to true but is
                // re-encoded as 0xff.
                if (!this.IsEof)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)0xff);
                }

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Garvaren.Automation1.Communication.ClientServer.Message(
                new Garvaren.Automation1.Communication.ClientServer.RoutingKey((ushort)0x6, (ushort)0xc, contextKey), 
                messageData);
        }

        /// <summary>
        /// A 4-byte marker plus the single flag byte.
        /// </summary>
        private int getMessageDataSize()
        {
            return 4+1;
        }
        #endregion
    }
}
