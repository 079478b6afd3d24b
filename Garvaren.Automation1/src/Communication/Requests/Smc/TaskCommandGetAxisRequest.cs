namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;

    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// Atomic operation to get the axis value a controller variable is tied to request.
    /// </summary>
    public sealed class TaskCommandGetAxisRequest : IRequest<TaskCommandGetAxisResponse>, IRequest
    {
        #region Fields
        /// <summary>
        /// The version of the serialized message layout.
        /// </summary>
        internal static readonly int RequestVersion = 1955780917;
        #endregion

        #region Constructors
        /// <summary>
        /// Parameterless constructor for <see cref="TaskCommandGetAxisRequest"/>.
        /// </summary>
        private TaskCommandGetAxisRequest()
        {
        }

        /// <summary>
        /// Constructor for <see cref="TaskCommandGetAxisRequest"/>.
        /// </summary>
        /// <param name="taskIndex">Task index number</param>
        public TaskCommandGetAxisRequest(uint taskIndex)
        {
            // Unsigned 32-bit, written as exactly 4 bytes.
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
        /// Creates a TaskCommandGetAxisRequest object from a <see cref="Message"/> object.
        /// </summary>
        /// <param name="message">The request message.</param>
        /// <returns>A new request object.</returns>
        internal static TaskCommandGetAxisRequest CreateFrom(Message message)
        {
            // The checks reject null input, a wrong opcode or subcode, and a wrong version before
            // the payload is read.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            // The subcode must be TaskCommandGetAxis, which the response uses as well.
            if (message.RoutingKey.Subcode != (int)SmcSubcode.TaskCommandGetAxis)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // The private parameterless constructor lets this method fill TaskIndex.
            var request = new TaskCommandGetAxisRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // This version stamp equals the one in TaskCommandGetAxisResponse; the pair must
                // change together.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // If the data ends early, BinaryReader throws EndOfStreamException.
                request.TaskIndex = reader.ReadUInt32();
                // Trailing bytes mean a different layout, so they are rejected.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }
        #endregion
        
        #region IRequest<TaskCommandGetAxisResponse, Shadows>
        /// <summary>
        /// Creates a response from a message.
        /// </summary>
        /// <param name="message">The message object.</param>
        /// <returns>The response object.</returns>
        TaskCommandGetAxisResponse IRequest<TaskCommandGetAxisResponse>.CreateResponse(Message message)
        {
            // Both CreateResponse forms delegate to the same reader, so replies are parsed
            // identically on either path.
            return TaskCommandGetAxisResponse.CreateFrom(message);
        }

        /// <summary>
        /// Creates a response from a message.
        /// </summary>
        /// <param name="message">The message object.</param>
        /// <returns>The response object.</returns>
        IResponse IRequest.CreateResponse(Message message)
        {
            return TaskCommandGetAxisResponse.CreateFrom(message);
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
            // Fixed-size buffer; the MemoryStream over it cannot expand, so extra writes throw.
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                // Little-endian layout: 4-byte version, then 4-byte task index.
                writer.Write(RequestVersion);
                writer.Write(this.TaskIndex);
                // Catches a layout that writes fewer bytes than reserved.
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(
                new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.TaskCommandGetAxis, contextKey),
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
                // 4 + 4 = 8 bytes; this must match ToMessage and CreateFrom.
                return sizeof(int) +
                       sizeof(uint);
            }
        }
        #endregion
    }
}
