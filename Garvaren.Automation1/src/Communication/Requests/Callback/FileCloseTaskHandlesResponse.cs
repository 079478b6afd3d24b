namespace Garvaren.Automation1.Communication.Requests.Callback
{
    using System;
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>A data class that describes a file close task handles response.</summary>
    public sealed class FileCloseTaskHandlesResponse : IResponse
    {
        /// <summary>The current request version of this response. This number should match the RequestVersion in <see cref="FileCloseTaskHandlesRequest"/>.</summary>
        internal static readonly int RequestVersion = -1432481642;

        /// <summary>Initializes an instance of this class.</summary>
        public FileCloseTaskHandlesResponse()
        {
        }
        #region Static
        /// <summary>Initializes an instance of this class based on a network message.</summary>
        /// <param name="message">The message of data to initialize this instance with.</param>
        /// <returns>An instance of this class containing the data from the input message.</returns>
        /// <seealso cref="IResponse.ToMessage(int)"/>
        internal static FileCloseTaskHandlesResponse CreateFrom(Message message)
        {
            // This response has no fields; it only confirms that the bulk close was handled.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 5)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FileCloseTaskHandlesResponse requestInstance = new FileCloseTaskHandlesResponse();
            // A valid payload is exactly the 4-byte version.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // This must equal FileCloseTaskHandlesRequest.RequestVersion.
                if (reader.ReadInt32() != FileCloseTaskHandlesResponse.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Trailing bytes are rejected, so the empty body is enforced exactly.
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
            // The message is always 4 bytes long.
            int messageSize = this.getMessageDataSize();
            byte[] messageData = new byte[messageSize];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(FileCloseTaskHandlesResponse.RequestVersion);
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Subcode 5 pairs this reply with FileCloseTaskHandlesRequest.
            return new Message(new RoutingKey(6, 5, contextKey), messageData);
        }

        /// <summary>Gets the size of the message to be created when using this instance. This method is used to ensure the proper amount of memory is being allocated during serialization.</summary>
        /// <returns>The size of the message, measured in bytes.</returns>
        private int getMessageDataSize()
        {
            return
                (int)sizeof(Int32); // RequestVersion
        }
        #endregion
    }
}
