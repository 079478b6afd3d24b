namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;

    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// Atomic operation to get a string value from a controller variable request.
    /// </summary>
    public sealed class TaskCommandGetStringRequest : IRequest<TaskCommandGetStringResponse>, IRequest
    {
        #region Fields
        /// <summary>
        /// The version of the serialized message layout.
        /// </summary>
        internal static readonly int RequestVersion = 1419257539;
        #endregion

        #region Constructors
        /// <summary>
        /// Parameterless constructor for <see cref="TaskCommandGetStringRequest"/>.
        /// </summary>
        private TaskCommandGetStringRequest()
        {
        }

        /// <summary>
        /// Constructor for <see cref="TaskCommandGetStringRequest"/>.
        /// </summary>
        /// <param name="taskIndex">Task index number</param>
        public TaskCommandGetStringRequest(uint taskIndex)
        {
            // Written as exactly 4 unsigned bytes; the request carries no string, only the index.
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
        /// Creates a TaskCommandGetStringRequest object from a <see cref="Message"/> object.
        /// </summary>
        /// <param name="message">The request message.</param>
        /// <returns>A new request object.</returns>
        internal static TaskCommandGetStringRequest CreateFrom(Message message)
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

            // The subcode must be TaskCommandGetString, which the response shares.
            if (message.RoutingKey.Subcode != (int)SmcSubcode.TaskCommandGetString)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // The private parameterless constructor lets this method set TaskIndex.
            var request = new TaskCommandGetStringRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // This version stamp equals TaskCommandGetStringResponse.RequestVersion; the pair
                // is versioned together.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // If the data is shorter than 8 bytes, BinaryReader throws EndOfStreamException.
                request.TaskIndex = reader.ReadUInt32();
                // Trailing bytes are rejected rather than ignored.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }
        #endregion
        
        #region IRequest<TaskCommandGetStringResponse, Shadows>
        /// <summary>
        /// Creates a response from a message.
        /// </summary>
        /// <param name="message">The message object.</param>
        /// <returns>The response object.</returns>
        TaskCommandGetStringResponse IRequest<TaskCommandGetStringResponse>.CreateResponse(Message message)
        {
            // Both CreateResponse forms use the same reader, so the string reply is parsed
            // identically.
            return TaskCommandGetStringResponse.CreateFrom(message);
        }

        /// <summary>
        /// Creates a response from a message.
        /// </summary>
        /// <param name="message">The message object.</param>
        /// <returns>The response object.</returns>
        IResponse IRequest.CreateResponse(Message message)
        {
            return TaskCommandGetStringResponse.CreateFrom(message);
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
            // Fixed-size buffer; the MemoryStream over it cannot grow.
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                // Little-endian layout: 4-byte version, then 4-byte task index.
                writer.Write(RequestVersion);
                writer.Write(this.TaskIndex);
                // Catches under-filling of the reserved buffer.
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(
                new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.TaskCommandGetString, contextKey),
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
                // 4 + 4 = 8 bytes, a fixed size even though the reply varies in length.
                return sizeof(int) +
                       sizeof(uint);
            }
        }
        #endregion
    }
}
