namespace Garvaren.Automation1.Communication.Requests.Callback
{
    using System;
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>A data class that describes a file read text request.</summary>
    public sealed class FileReadTextRequest : IRequest<FileReadTextResponse>
    {
        /// <summary>The current request version of this request.</summary>
        internal static readonly int RequestVersion = -224558385;

        /// <summary>Gets the UTF8 bytes of the delimiter.</summary>
        internal byte[] Delimiter { get; set; } = new byte[0]; // Array data must be initialized to avoid serialization errors

        /// <summary>Initializes an instance of this class by parsing the data stored in a message. This private constructor is meant to be used internally.</summary>
        private FileReadTextRequest()
        {
        }

        /// <summary>Initializes an instance of this class.</summary>
        /// <param name="fileHandle">The handle of the file to read from.</param>
        /// <param name="delimiter">The delimiter to read until.</param>
        public FileReadTextRequest(UInt64 fileHandle, string delimiter)
        {
            // The delimiter is kept as UTF-8 bytes, so a multi-byte delimiter counts by bytes in
            // the length prefix.
            this.FileHandle = fileHandle;
            this.Delimiter_String = delimiter;
        }
        #region Public Properties
        /// <summary>Gets the handle of the file to read from.</summary>
        public UInt64 FileHandle { get; internal set; } = default(UInt64);

        /// <summary>Gets the length of the Delimiter array in bytes.</summary>
        internal int Delimiter_Length => this.Delimiter.Length;

        /// <summary>Gets the contents of the Delimiter array as a string.</summary>
        public string Delimiter_String
        {
            // The string is rebuilt from the bytes on each read.
            get => System.Text.Encoding.UTF8.GetString(this.Delimiter);
            // Example: "\r\n" becomes 2 bytes and "€" becomes 3 bytes.
            internal set => this.Delimiter = System.Text.Encoding.UTF8.GetBytes(value);
        }
        #endregion Public Properties
        #region Static
        /// <summary>Initializes an instance of this class based on a network message.</summary>
        /// <param name="message">The message of data to initialize this instance with.</param>
        /// <returns>An instance of this class containing the data from the input message.</returns>
        /// <seealso cref="IRequest.ToMessage(int)"/>
        internal static FileReadTextRequest CreateFrom(Message message)
        {
            // Subcode 7 identifies a text read, as distinct from the binary read on subcode 6.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 7)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FileReadTextRequest requestInstance = new FileReadTextRequest();
            // The layout is version, then handle, then delimiter length, then delimiter bytes.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The version is checked before any field is read.
                if (reader.ReadInt32() != FileReadTextRequest.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The handle comes before the delimiter, matching the write order in ToMessage.
                requestInstance.FileHandle = reader.ReadUInt64();

                // A zero length gives an empty delimiter; this layer does not reject it.
                requestInstance.Delimiter = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => default(byte));
                SerializationHelper.DeserializeArray(requestInstance.Delimiter, () => reader.ReadByte());

                // Surplus bytes after the delimiter cause the message to be rejected.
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
        FileReadTextResponse IRequest<FileReadTextResponse>.CreateResponse(Message message)
        {
            return FileReadTextResponse.CreateFrom(message);
        }

        /// <summary>See <see cref="IRequest.CreateResponse(Message)"/>.</summary>
        IResponse IRequest.CreateResponse(Message message)
        {
            return FileReadTextResponse.CreateFrom(message);
        }

        /// <summary>See <see cref="IRequest.ToMessage(int)"/>.</summary>
        Message IRequest.ToMessage(int contextKey)
        {
            // Example: a delimiter of "\n" gives 4 + 8 + 4 + 1 = 17 bytes.
            int messageSize = this.getMessageDataSize();
            byte[] messageData = new byte[messageSize];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(FileReadTextRequest.RequestVersion);
                writer.Write(this.FileHandle);
                writer.Write(this.Delimiter_Length);
                // The length is written before the bytes so the reader can size its array before
                // reading them.
                SerializationHelper.SerializeArray(this.Delimiter, (serialize_value) => writer.Write(serialize_value));
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Routing 6/7 must match both CreateFrom checks for this pair.
            return new Message(new RoutingKey(6, 7, contextKey), messageData);
        }

        /// <summary>Gets the size of the message to be created when using this instance. This method is used to ensure the proper amount of memory is being allocated during serialization.</summary>
        /// <returns>The size of the message, measured in bytes.</returns>
        private int getMessageDataSize()
        {
            return
                (int)sizeof(Int32) + // RequestVersion
                (int)sizeof(UInt64) + // FileHandle
                (int)sizeof(Int32) + // Delimiter_Length
                this.Delimiter_Length; // Delimiter
        }
        #endregion
    }
}
