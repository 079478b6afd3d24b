namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;

    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// Atomic operation to get a real value from a controller variable request.
    /// </summary>
    public sealed class TaskCommandGetRealRequest : IRequest<TaskCommandGetRealResponse>, IRequest
    {
        #region Fields
        /// <summary>
        /// The version of the serialized message layout.
        /// </summary>
        internal static readonly int RequestVersion = -1848679613;
        #endregion

        #region Constructors
        /// <summary>
        /// Parameterless constructor for <see cref="TaskCommandGetRealRequest"/>.
        /// </summary>
        private TaskCommandGetRealRequest()
        {
        }

        /// <summary>
        /// Constructor for <see cref="TaskCommandGetRealRequest"/>.
        /// </summary>
        /// <param name="taskIndex">Task index number</param>
        public TaskCommandGetRealRequest(uint taskIndex)
        {
            // Task indexes are unsigned 32-bit, so every uint value fits the 4-byte field.
            this.TaskIndex = taskIndex;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the task index number.
        /// </summary>
        public uint TaskIndex { get; internal set; }
        #endregion

        #region Ctor
        /// <summary>
        /// Creates a TaskCommandGetRealRequest object from a <see cref="Message"/> object.
        /// </summary>
        /// <param name="message">The request message.</param>
        /// <returns>A new request object.</returns>
        internal static TaskCommandGetRealRequest CreateFrom(Message message)
        {
            // The checks reject null input, a wrong opcode or subcode, and a wrong version before
            // the payload is read, each with its own exception.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            // The subcode must be TaskCommandGetReal; the same subcode is used by the response,
            // which is told apart only by the direction it travels.
            if (message.RoutingKey.Subcode != (int)SmcSubcode.TaskCommandGetReal)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // The private parameterless constructor lets this method set TaskIndex after reading
            // it.
            var request = new TaskCommandGetRealRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // This version stamp equals the one in TaskCommandGetRealResponse; the request and
                // response layouts are versioned as a pair.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // If the data ends before these 4 bytes, BinaryReader throws EndOfStreamException.
                request.TaskIndex = reader.ReadUInt32();
                // Extra bytes after the task index are treated as a layout mismatch, not ignored.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }
        #endregion
        
        #region IRequest<TaskCommandGetRealResponse, Shadows>
        /// <summary>
        /// Creates a response from a message.
        /// </summary>
        /// <param name="message">The message object.</param>
        /// <returns>The response object.</returns>
        TaskCommandGetRealResponse IRequest<TaskCommandGetRealResponse>.CreateResponse(Message message)
        {
            // Both CreateResponse forms delegate here, so the generic and non-generic paths read
            // replies the same way.
            return TaskCommandGetRealResponse.CreateFrom(message);
        }

        /// <summary>
        /// Creates a response from a message.
        /// </summary>
        /// <param name="message">The message object.</param>
        /// <returns>The response object.</returns>
        IResponse IRequest.CreateResponse(Message message)
        {
            return TaskCommandGetRealResponse.CreateFrom(message);
        }
        #endregion
        
        #region Methods
        /// <summary>
        /// Takes the state of the Request object and serializes it into a Message object.
        /// </summary>
        /// <param name="contextKey">The context key to associate with this network message.</param>
        /// <returns>A Message object with the serialized state of the Request.</returns>
        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer is fixed size; a MemoryStream over it cannot expand, so over-writing
            // throws.
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                // Little-endian layout: 4-byte version, then 4-byte task index.
                writer.Write(RequestVersion);
                writer.Write(this.TaskIndex);
                // Guards against writing fewer bytes than getMessageDataSize reports.
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(
                new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.TaskCommandGetReal, contextKey),
                data);
        }

        /// <summary>
        /// Gets the size of the data to be deserialized.
        /// </summary>
        /// <returns>The size required to deserialize the data.</returns>
        private int getMessageDataSize()
        {
            unchecked
            {
                // 4 + 4 = 8 bytes; this must stay in step with ToMessage and CreateFrom.
                return sizeof(int) +
                       sizeof(uint);
            }
        }
        #endregion
    }
}
