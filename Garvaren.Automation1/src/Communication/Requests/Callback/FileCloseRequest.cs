namespace Garvaren.Automation1.Communication.Requests.Callback
{
    using System;
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>A data class that describes a file close request.</summary>
    public sealed class FileCloseRequest : IRequest<FileCloseResponse>
    {
        /// <summary>The current request version of this request.</summary>
        internal static readonly int RequestVersion = 1419679211;

        /// <summary>Initializes an instance of this class by parsing the data stored in a message. This private constructor is meant to be used internally.</summary>
        private FileCloseRequest()
        {
        }

        /// <summary>Initializes an instance of this class.</summary>
        /// <param name="fileHandle">The handle of the file to close.</param>
        public FileCloseRequest(UInt64 fileHandle)
        {
            // The handle is expected to be the value returned in a FileOpenResponse; it is not
            // checked here.
            this.FileHandle = fileHandle;
        }
        #region Public Properties
        /// <summary>Gets the handle of the file to close.</summary>
        public UInt64 FileHandle { get; internal set; } = default(UInt64);
        #endregion Public Properties
        #region Static
        /// <summary>Initializes an instance of this class based on a network message.</summary>
        /// <param name="message">The message of data to initialize this instance with.</param>
        /// <returns>An instance of this class containing the data from the input message.</returns>
        /// <seealso cref="IRequest.ToMessage(int)"/>
        internal static FileCloseRequest CreateFrom(Message message)
        {
            // Subcode 4 marks a close of a single handle; subcode 5 is the close of all of a
            // task's handles, so the two must not be swapped.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FileCloseRequest requestInstance = new FileCloseRequest();
            // The payload is the version followed by the handle, 12 bytes in total.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The version is checked before the handle is read, so an older layout is never
                // parsed as if it were this one.
                if (reader.ReadInt32() != FileCloseRequest.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                requestInstance.FileHandle = reader.ReadUInt64();

                // Extra or missing bytes both fail; a short buffer throws EndOfStreamException
                // from ReadUInt64 before this point.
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
        FileCloseResponse IRequest<FileCloseResponse>.CreateResponse(Message message)
        {
            return FileCloseResponse.CreateFrom(message);
        }

        /// <summary>See <see cref="IRequest.CreateResponse(Message)"/>.</summary>
        IResponse IRequest.CreateResponse(Message message)
        {
            return FileCloseResponse.CreateFrom(message);
        }

        /// <summary>See <see cref="IRequest.ToMessage(int)"/>.</summary>
        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer is allocated at its exact final size, 4 + 8 = 12 bytes.
            int messageSize = this.getMessageDataSize();
            byte[] messageData = new byte[messageSize];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(FileCloseRequest.RequestVersion);
                writer.Write(this.FileHandle);
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Routing 6/4 must match the checks in CreateFrom of both this request and
            // FileCloseResponse.
            return new Message(new RoutingKey(6, 4, contextKey), messageData);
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
