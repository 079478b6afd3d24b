namespace Garvaren.Automation1.Communication.Requests.Callback
{
    using System;
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>A data class that describes a file open response.</summary>
    public sealed class FileOpenResponse : IResponse
    {
        /// <summary>The current request version of this response. This number should match the RequestVersion in <see cref="FileOpenRequest"/>.</summary>
        internal static readonly int RequestVersion = -112822230;

        /// <summary>Initializes an instance of this class by parsing the data stored in a message. This private constructor is meant to be used internally.</summary>
        private FileOpenResponse()
        {
        }

        /// <summary>Initializes an instance of this class.</summary>
        /// <param name="fileHandle">The handle of the open file.</param>
        public FileOpenResponse(UInt64 fileHandle)
        {
            // The handle is carried as an opaque 64-bit value; nothing here checks it.
            this.FileHandle = fileHandle;
        }
        #region Public Properties
        /// <summary>Gets the handle of the open file.</summary>
        public UInt64 FileHandle { get; internal set; } = default(UInt64);
        #endregion Public Properties
        #region Static
        /// <summary>Initializes an instance of this class based on a network message.</summary>
        /// <param name="message">The message of data to initialize this instance with.</param>
        /// <returns>An instance of this class containing the data from the input message.</returns>
        /// <seealso cref="IResponse.ToMessage(int)"/>
        internal static FileOpenResponse CreateFrom(Message message)
        {
            // The response shares routing opcode 6 and subcode 3 with FileOpenRequest, so both
            // sides must keep them in step.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FileOpenResponse requestInstance = new FileOpenResponse();
            // The layout is the version followed by one UInt64, which is 12 bytes in total.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // This version must equal FileOpenRequest.RequestVersion, or replies to that
                // request will fail here.
                if (reader.ReadInt32() != FileOpenResponse.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                requestInstance.FileHandle = reader.ReadUInt64();

                // Any message that is not exactly 12 bytes long is rejected here.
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
            // The size is fixed at 12 bytes, so the fill check below fails only if a field is
            // added without updating getMessageDataSize.
            int messageSize = this.getMessageDataSize();
            byte[] messageData = new byte[messageSize];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(FileOpenResponse.RequestVersion);
                writer.Write(this.FileHandle);
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The routing key must carry the same contextKey as the request so the reply can be
            // matched to it.
            return new Message(new RoutingKey(6, 3, contextKey), messageData);
        }

        /// <summary>Gets the size of the message to be created when using this instance. This method is used to ensure the proper amount of memory is being allocated during serialization.</summary>
        /// <returns>The size of the message, measured in bytes.</returns>
        private int getMessageDataSize()
        {
            return
                (int)sizeof(Int32) + // RequestVersion
                (int)sizeof(UInt64); // FileHandle
        }
        #endregion
    }
}
