namespace Garvaren.Automation1.Communication.Requests.Callback
{
    using System;
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>A data class that describes a file close task handles request.</summary>
    public sealed class FileCloseTaskHandlesRequest : IRequest<FileCloseTaskHandlesResponse>
    {
        /// <summary>The current request version of this request.</summary>
        internal static readonly int RequestVersion = -1432481642;

        /// <summary>Initializes an instance of this class by parsing the data stored in a message. This private constructor is meant to be used internally.</summary>
        private FileCloseTaskHandlesRequest()
        {
        }

        /// <summary>Initializes an instance of this class.</summary>
        /// <param name="taskIndex">The index of the task to close all open files for.</param>
        public FileCloseTaskHandlesRequest(UInt32 taskIndex)
        {
            // All files opened under this task index are the target of the close, matching the
            // TaskIndex sent in FileOpenRequest.
            this.TaskIndex = taskIndex;
        }
        #region Public Properties
        /// <summary>Gets the index of the task to close all open files for.</summary>
        public UInt32 TaskIndex { get; internal set; } = default(UInt32);
        #endregion Public Properties
        #region Static
        /// <summary>Initializes an instance of this class based on a network message.</summary>
        /// <param name="message">The message of data to initialize this instance with.</param>
        /// <returns>An instance of this class containing the data from the input message.</returns>
        /// <seealso cref="IRequest.ToMessage(int)"/>
        internal static FileCloseTaskHandlesRequest CreateFrom(Message message)
        {
            // Subcode 5 distinguishes this bulk close from the single-handle close on subcode 4.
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

            FileCloseTaskHandlesRequest requestInstance = new FileCloseTaskHandlesRequest();
            // The payload is the version followed by the task index, 8 bytes in total.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // On a version mismatch, parsing stops before the task index is read.
                if (reader.ReadInt32() != FileCloseTaskHandlesRequest.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Any UInt32 value is accepted; there is no range check against the number of
                // tasks.
                requestInstance.TaskIndex = reader.ReadUInt32();

                // A buffer longer than 8 bytes fails here; a shorter one throws earlier from
                // ReadUInt32.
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
        FileCloseTaskHandlesResponse IRequest<FileCloseTaskHandlesResponse>.CreateResponse(Message message)
        {
            return FileCloseTaskHandlesResponse.CreateFrom(message);
        }

        /// <summary>See <see cref="IRequest.CreateResponse(Message)"/>.</summary>
        IResponse IRequest.CreateResponse(Message message)
        {
            return FileCloseTaskHandlesResponse.CreateFrom(message);
        }

        /// <summary>See <see cref="IRequest.ToMessage(int)"/>.</summary>
        Message IRequest.ToMessage(int contextKey)
        {
            // The size is always 4 + 4 = 8 bytes.
            int messageSize = this.getMessageDataSize();
            byte[] messageData = new byte[messageSize];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(FileCloseTaskHandlesRequest.RequestVersion);
                writer.Write(this.TaskIndex);
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The routing key 6/5 must match the subcode check in both CreateFrom methods for this
            // pair.
            return new Message(new RoutingKey(6, 5, contextKey), messageData);
        }

        /// <summary>Gets the size of the message to be created when using this instance. This method is used to ensure the proper amount of memory is being allocated during serialization.</summary>
        /// <returns>The size of the message, measured in bytes.</returns>
        private int getMessageDataSize()
        {
            return
                (int)sizeof(Int32) + // RequestVersion
                (int)sizeof(UInt32); // TaskIndex
        }
        #endregion
    }
}
