namespace Garvaren.Automation1.Communication.Requests.Callback
{
    using System;
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>A data class that describes a file read binary request.</summary>
    public sealed class FileReadBinaryRequest : IRequest<FileReadBinaryResponse>
    {
        /// <summary>The current request version of this request.</summary>
        internal static readonly int RequestVersion = -753342292;

        /// <summary>Initializes an instance of this class by parsing the data stored in a message. This private constructor is meant to be used internally.</summary>
        private FileReadBinaryRequest()
        {
        }

        /// <summary>Initializes an instance of this class.</summary>
        /// <param name="fileHandle">The handle of the file to read data from.</param>
        /// <param name="numberOfBytes">The number of bytes to read from the file.</param>
        public FileReadBinaryRequest(UInt64 fileHandle, Int32 numberOfBytes)
        {
            // The count is a signed Int32 and is not checked, so zero or negative values pass
            // through unchanged.
            this.FileHandle = fileHandle;
            this.NumberOfBytes = numberOfBytes;
        }
        #region Public Properties
        /// <summary>Gets the handle of the file to read data from.</summary>
        public UInt64 FileHandle { get; internal set; } = default(UInt64);

        /// <summary>Gets the number of bytes to read from the file.</summary>
        public Int32 NumberOfBytes { get; internal set; } = default(Int32);
        #endregion Public Properties
        #region Static
        /// <summary>Initializes an instance of this class based on a network message.</summary>
        /// <param name="message">The message of data to initialize this instance with.</param>
        /// <returns>An instance of this class containing the data from the input message.</returns>
        /// <seealso cref="IRequest.ToMessage(int)"/>
        internal static FileReadBinaryRequest CreateFrom(Message message)
        {
            // Subcode 6 identifies a binary read; the text read uses subcode 7.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FileReadBinaryRequest requestInstance = new FileReadBinaryRequest();
            // The layout is version, then handle, then byte count: 4 + 8 + 4 = 16 bytes.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The version is checked first, so fields are never read under a different layout.
                if (reader.ReadInt32() != FileReadBinaryRequest.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The handle is read before the count; swapping these lines would scramble both
                // values.
                requestInstance.FileHandle = reader.ReadUInt64();

                requestInstance.NumberOfBytes = reader.ReadInt32();

                // Only an exact 16-byte payload is accepted.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return requestInstance;
        }
        #endregion
        #region IRequest and IRequest<T>
        /// <summary>See <see cref="IRequest{T}.CreateResponse(Message)"/>.</summary>
        FileReadBinaryResponse IRequest<FileReadBinaryResponse>.CreateResponse(Message message)
        {
            return FileReadBinaryResponse.CreateFrom(message);
        }

        /// <summary>See <see cref="IRequest.CreateResponse(Message)"/>.</summary>
        IResponse IRequest.CreateResponse(Message message)
        {
            return FileReadBinaryResponse.CreateFrom(message);
        }

        /// <summary>See <see cref="IRequest.ToMessage(int)"/>.</summary>
        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer is fixed at 16 bytes.
            int messageSize = this.getMessageDataSize();
            byte[] messageData = new byte[messageSize];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(FileReadBinaryRequest.RequestVersion);
                writer.Write(this.FileHandle);
                writer.Write(this.NumberOfBytes);
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Routing 6/6 must match the subcode checks of both this request and
            // FileReadBinaryResponse.
            return new Message(new RoutingKey(6, 6, contextKey), messageData);
        }

        /// <summary>Gets the size of the message to be created when using this instance. This method is used to ensure the proper amount of memory is being allocated during serialization.</summary>
        /// <returns>The size of the message, measured in bytes.</returns>
        private int getMessageDataSize()
        {
            return
                (int)sizeof(Int32) + // RequestVersion
                (int)sizeof(UInt64) + // FileHandle
                (int)sizeof(Int32); // NumberOfBytes
        }
        #endregion
    }
}
