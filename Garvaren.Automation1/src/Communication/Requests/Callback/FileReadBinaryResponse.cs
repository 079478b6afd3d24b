namespace Garvaren.Automation1.Communication.Requests.Callback
{
    using System;
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>A data class that describes a file read binary response.</summary>
    public sealed class FileReadBinaryResponse : IResponse
    {
        /// <summary>The current request version of this response. This number should match the RequestVersion in <see cref="FileReadBinaryRequest"/>.</summary>
        internal static readonly int RequestVersion = -753342292;

        /// <summary>Gets the data read from the file.</summary>
        public byte[] BinaryData { get; internal set; } = new byte[0]; // Array data must be initialized to avoid serialization errors

        /// <summary>Initializes an instance of this class by parsing the data stored in a message. This private constructor is meant to be used internally.</summary>
        private FileReadBinaryResponse()
        {
        }

        /// <summary>Initializes an instance of this class.</summary>
        /// <param name="binaryData">The data read from the file.</param>
        public FileReadBinaryResponse(byte[] binaryData)
        {
            // The array is stored as given rather than copied, so later changes by the caller show
            // up in the serialized message; a null array makes BinaryData_Length throw when
            // serializing.
            this.BinaryData = binaryData;
        }
        #region Public Properties
        /// <summary>Gets the length of the BinaryData array in bytes.</summary>
        internal int BinaryData_Length => this.BinaryData.Length;
        #endregion Public Properties
        #region Static
        /// <summary>Initializes an instance of this class based on a network message.</summary>
        /// <param name="message">The message of data to initialize this instance with.</param>
        /// <returns>An instance of this class containing the data from the input message.</returns>
        /// <seealso cref="IResponse.ToMessage(int)"/>
        internal static FileReadBinaryResponse CreateFrom(Message message)
        {
            // Subcode 6 pairs this reply with FileReadBinaryRequest.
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

            FileReadBinaryResponse requestInstance = new FileReadBinaryResponse();
            // The layout is version, then byte count, then the raw bytes.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // This must equal FileReadBinaryRequest.RequestVersion.
                if (reader.ReadInt32() != FileReadBinaryResponse.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The length prefix decides the array size before any bytes are read; a zero
                // length gives an empty array, not null.
                requestInstance.BinaryData = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => default(byte));
                SerializationHelper.DeserializeArray(requestInstance.BinaryData, () => reader.ReadByte());

                // A length prefix smaller than the bytes that follow leaves data unread and fails
                // here.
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
            // Example: 10 data bytes give 4 + 4 + 10 = 18 bytes.
            int messageSize = this.getMessageDataSize();
            byte[] messageData = new byte[messageSize];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(FileReadBinaryResponse.RequestVersion);
                writer.Write(this.BinaryData_Length);
                // Bytes go out one at a time after their count, matching the ReadByte loop in
                // CreateFrom.
                SerializationHelper.SerializeArray(this.BinaryData, (serialize_value) => writer.Write(serialize_value));
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Routing 6/6 with the caller's contextKey lets the reply be matched to its request.
            return new Message(new RoutingKey(6, 6, contextKey), messageData);
        }

        /// <summary>Gets the size of the message to be created when using this instance. This method is used to ensure the proper amount of memory is being allocated during serialization.</summary>
        /// <returns>The size of the message, measured in bytes.</returns>
        private int getMessageDataSize()
        {
            return
                (int)sizeof(Int32) + // RequestVersion
                (int)sizeof(Int32) + // BinaryData_Length
                this.BinaryData_Length; // BinaryData
        }
        #endregion
    }
}
