namespace Garvaren.Automation1.Communication.Requests.Callback
{
    using System;
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>A data class that describes a file open request.</summary>
    public sealed class FileOpenRequest : IRequest<FileOpenResponse>
    {
        /// <summary>The current request version of this request.</summary>
        internal static readonly int RequestVersion = -112822230;

        /// <summary>Gets the UTF8 bytes of the base directory.</summary>
        internal byte[] BaseDirectory { get; set; } = new byte[0]; // Array data must be initialized to avoid serialization errors

        /// <summary>Gets the UTF8 bytes of the relative path.</summary>
        internal byte[] RelativePath { get; set; } = new byte[0]; // Array data must be initialized to avoid serialization errors

        /// <summary>Initializes an instance of this class by parsing the data stored in a message. This private constructor is meant to be used internally.</summary>
        private FileOpenRequest()
        {
        }

        /// <summary>Initializes an instance of this class.</summary>
        /// <param name="baseDirectory">The base directory of the file to open.</param>
        /// <param name="relativePath">The relative path of the file to open.</param>
        /// <param name="mode">The mode to open the file with.</param>
        /// <param name="taskIndex">The index of the task that opened the file.</param>
        /// <param name="isText">True if the file is a text file.</param>
        public FileOpenRequest(
            string baseDirectory,
            string relativePath,
            UserFileMode mode,
            UInt32 taskIndex,
            bool isText)
        {
            // Strings are stored as UTF-8 bytes at once, so the byte length used for sizing is
            // fixed from here on; a null argument makes Encoding.UTF8.GetBytes throw.
            this.BaseDirectory_String = baseDirectory;
            this.RelativePath_String = relativePath;
            this.Mode = mode;
            this.TaskIndex = taskIndex;
            this.IsText = isText;
        }
        #region Public Properties
        /// <summary>Gets the length of the BaseDirectory array in bytes.</summary>
        internal int BaseDirectory_Length => this.BaseDirectory.Length;

        /// <summary>Gets the contents of the BaseDirectory array as a string.</summary>
        public string BaseDirectory_String
        {
            // Decoding happens on every read, so each call returns a new string built from the
            // stored bytes.
            get => System.Text.Encoding.UTF8.GetString(this.BaseDirectory);
            // The byte length can differ from the string length, e.g. "é" is one char but two
            // UTF-8 bytes, and the wire length prefix counts bytes.
            internal set => this.BaseDirectory = System.Text.Encoding.UTF8.GetBytes(value);
        }

        /// <summary>Gets the length of the RelativePath array in bytes.</summary>
        internal int RelativePath_Length => this.RelativePath.Length;

        /// <summary>Gets the contents of the RelativePath array as a string.</summary>
        public string RelativePath_String
        {
            get => System.Text.Encoding.UTF8.GetString(this.RelativePath);
            internal set => this.RelativePath = System.Text.Encoding.UTF8.GetBytes(value);
        }

        /// <summary>Gets the mode to open the file with.</summary>
        public UserFileMode Mode { get; internal set; } = default(UserFileMode);

        /// <summary>Gets the index of the task that opened the file.</summary>
        public UInt32 TaskIndex { get; internal set; } = default(UInt32);

        /// <summary>Gets true if the file is a text file.</summary>
        public bool IsText { get; internal set; } = default(bool);
        #endregion Public Properties
        #region Static
        /// <summary>Initializes an instance of this class based on a network message.</summary>
        /// <param name="message">The message of data to initialize this instance with.</param>
        /// <returns>An instance of this class containing the data from the input message.</returns>
        /// <seealso cref="IRequest.ToMessage(int)"/>
        internal static FileOpenRequest CreateFrom(Message message)
        {
            // These guards run before any data is read, so a message routed to another request
            // type fails here rather than being misparsed.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            // Opcode 6 with subcode 3 identifies a file open message; ToMessage writes the same
            // pair, and the response checks it too.
            if (message.RoutingKey.Opcode != 6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FileOpenRequest requestInstance = new FileOpenRequest();
            // Fields are read in exactly the order ToMessage writes them; any reordering on one
            // side must be mirrored on the other.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // A version mismatch means the sender uses a different layout, so parsing stops
                // before any field is interpreted.
                if (reader.ReadInt32() != FileOpenRequest.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The length prefix counts bytes, not characters; a zero length gives an empty
                // array and an empty string.
                requestInstance.BaseDirectory = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => default(byte));
                SerializationHelper.DeserializeArray(requestInstance.BaseDirectory, () => reader.ReadByte());

                requestInstance.RelativePath = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => default(byte));
                SerializationHelper.DeserializeArray(requestInstance.RelativePath, () => reader.ReadByte());

                // The raw Int32 is cast without a range check, so a value with no named
                // UserFileMode member is kept as is.
                requestInstance.Mode = (UserFileMode)reader.ReadInt32();

                requestInstance.TaskIndex = reader.ReadUInt32();

                // Any nonzero byte counts as true, while ToMessage always writes 255 for true and
                // 0 for false.
                if (reader.ReadByte() == 0)
                {
                    requestInstance.IsText = false;
                }
                else
                {
                    requestInstance.IsText = true;
                }

                // Trailing bytes after the last field are rejected, so a longer message with extra
                // fields fails instead of being silently truncated.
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
        FileOpenResponse IRequest<FileOpenResponse>.CreateResponse(Message message)
        {
            return FileOpenResponse.CreateFrom(message);
        }

        /// <summary>See <see cref="IRequest.CreateResponse(Message)"/>.</summary>
        IResponse IRequest.CreateResponse(Message message)
        {
            return FileOpenResponse.CreateFrom(message);
        }

        /// <summary>See <see cref="IRequest.ToMessage(int)"/>.</summary>
        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer is sized exactly up front; the MemoryStream over a fixed array cannot
            // grow, so writing past the size throws.
            int messageSize = this.getMessageDataSize();
            byte[] messageData = new byte[messageSize];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(FileOpenRequest.RequestVersion);
                writer.Write(this.BaseDirectory_Length);
                SerializationHelper.SerializeArray(this.BaseDirectory, (serialize_value) => writer.Write(serialize_value));
                writer.Write(this.RelativePath_Length);
                SerializationHelper.SerializeArray(this.RelativePath, (serialize_value) => writer.Write(serialize_value));
                // Mode goes on the wire as its Int32 value, matching the Int32 read in CreateFrom.
                writer.Write((Int32)this.Mode);
                writer.Write(this.TaskIndex);
                writer.Write(this.IsText ? (byte)255 : (byte)0);
                // This catches a mismatch between getMessageDataSize and the fields actually
                // written, such as a new field added to one but not the other.
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(6, 3, contextKey), messageData);
        }

        /// <summary>Gets the size of the message to be created when using this instance. This method is used to ensure the proper amount of memory is being allocated during serialization.</summary>
        /// <returns>The size of the message, measured in bytes.</returns>
        private int getMessageDataSize()
        {
            // Example: base directory "C:" and relative path "a.txt" give 4 + 4 + 2 + 4 + 5 + 4 +
            // 4 + 1 = 28 bytes.
            return
                (int)sizeof(Int32) + // RequestVersion
                (int)sizeof(Int32) + // BaseDirectory_Length
                this.BaseDirectory_Length + // BaseDirectory
                (int)sizeof(Int32) + // RelativePath_Length
                this.RelativePath_Length + // RelativePath
                (int)sizeof(Int32) + // Mode
                (int)sizeof(UInt32) + // TaskIndex
                1; // IsText
        }
        #endregion
    }
}
