namespace Garvaren.Automation1.Communication.Requests.Callback
{
    using System;
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>A data class that describes a file read text response.</summary>
    public sealed class FileReadTextResponse : IResponse
    {
        /// <summary>The current request version of this response. This number should match the RequestVersion in <see cref="FileReadTextRequest"/>.</summary>
        internal static readonly int RequestVersion = -224558385;

        /// <summary>Gets the UTF8 bytes of the text data.</summary>
        internal byte[] TextData { get; set; } = new byte[0]; // Array data must be initialized to avoid serialization errors

        /// <summary>Initializes an instance of this class by parsing the data stored in a message. This private constructor is meant to be used internally.</summary>
        private FileReadTextResponse()
        {
        }

        /// <summary>Initializes an instance of this class.</summary>
        /// <param name="textData">The text data read from the file.</param>
        public FileReadTextResponse(string textData)
        {
            // The text is encoded to UTF-8 at once; a null argument makes GetBytes throw.
            this.TextData_String = textData;
        }
        #region Public Properties
        /// <summary>Gets the length of the TextData array in bytes.</summary>
        internal int TextData_Length => this.TextData.Length;

        /// <summary>Gets the contents of the TextData array as a string.</summary>
        public string TextData_String
        {
            // Invalid UTF-8 in the received bytes is decoded with replacement characters rather
            // than throwing.
            get => System.Text.Encoding.UTF8.GetString(this.TextData);
            // Byte count and character count can differ, and the wire prefix uses the byte count.
            internal set => this.TextData = System.Text.Encoding.UTF8.GetBytes(value);
        }
        #endregion Public Properties
        #region Static
        /// <summary>Initializes an instance of this class based on a network message.</summary>
        /// <param name="message">The message of data to initialize this instance with.</param>
        /// <returns>An instance of this class containing the data from the input message.</returns>
        /// <seealso cref="IResponse.ToMessage(int)"/>
        internal static FileReadTextResponse CreateFrom(Message message)
        {
            // Subcode 7 pairs this reply with FileReadTextRequest.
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

            FileReadTextResponse requestInstance = new FileReadTextResponse();
            // The layout is version, then byte count, then the UTF-8 bytes.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // This must equal FileReadTextRequest.RequestVersion.
                if (reader.ReadInt32() != FileReadTextResponse.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The prefix counts bytes; a zero length yields an empty string.
                requestInstance.TextData = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => default(byte));
                SerializationHelper.DeserializeArray(requestInstance.TextData, () => reader.ReadByte());

                // The declared length must account for every remaining byte, or the message is
                // rejected.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return requestInstance;
        }
        #endregion
        #region IResponse
        /// <summary>See <see cref="IResponse.ToMessage(int)"/>.</summary>
        Message IResponse.ToMessage(int contextKey)
        {
            // Example: "abc" gives 4 + 4 + 3 = 11 bytes.
            int messageSize = this.getMessageDataSize();
            byte[] messageData = new byte[messageSize];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(FileReadTextResponse.RequestVersion);
                writer.Write(this.TextData_Length);
                // Raw UTF-8 bytes are written with no terminator; the length prefix alone marks
                // where the text ends.
                SerializationHelper.SerializeArray(this.TextData, (serialize_value) => writer.Write(serialize_value));
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Routing 6/7 with the request's contextKey ties this reply to its request.
            return new Message(new RoutingKey(6, 7, contextKey), messageData);
        }

        /// <summary>Gets the size of the message to be created when using this instance. This method is used to ensure the proper amount of memory is being allocated during serialization.</summary>
        /// <returns>The size of the message, measured in bytes.</returns>
        private int getMessageDataSize()
        {
            return
                (int)sizeof(Int32) + // RequestVersion
                (int)sizeof(Int32) + // TextData_Length
                this.TextData_Length; // TextData
        }
        #endregion
    }
}
