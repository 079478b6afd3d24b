namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;

    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// Atomic operation to get the axis value a controller variable is tied to command response.
    /// </summary>
    public sealed class TaskCommandGetAxisResponse : IResponse
    {
        #region Fields
        /// <summary>
        /// The version of the serialized message layout.
        /// </summary>
        internal static readonly int RequestVersion = 1955780917;
        #endregion

        #region Constructors
        /// <summary>
        /// Parameterless constructor for <see cref="TaskCommandGetAxisResponse"/>.
        /// </summary>
        private TaskCommandGetAxisResponse()
        {
        }

        /// <summary>
        /// Constructor for <see cref="TaskCommandGetAxisResponse"/>.
        /// </summary>
        /// <param name="returnValue">The task command return value</param>
        public TaskCommandGetAxisResponse(uint returnValue)
        {
            // The axis value is carried as an unsigned 32-bit number.
            this.ReturnValue = returnValue;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the task command return value.
        /// </summary>
        public uint ReturnValue { get; internal set; }
        #endregion

        #region Ctor
        /// <summary>
        /// Creates a TaskCommandGetAxisResponse object from a <see cref="Message"/> object.
        /// </summary>
        /// <param name="message">The request message.</param>
        /// <returns>A new request object.</returns>
        internal static TaskCommandGetAxisResponse CreateFrom(Message message)
        {
            // The checks run null, opcode, subcode, version and then length, each with its own
            // exception.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            // Shares the TaskCommandGetAxis subcode with the request type.
            if (message.RoutingKey.Subcode != (int)SmcSubcode.TaskCommandGetAxis)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // Uses the private constructor so ReturnValue can be set after reading.
            var request = new TaskCommandGetAxisResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Must equal TaskCommandGetAxisRequest.RequestVersion.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Short data makes BinaryReader throw EndOfStreamException.
                request.ReturnValue = reader.ReadUInt32();
                // Trailing bytes are rejected.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }
        #endregion      
        
        #region Methods
        /// <summary>
        /// Takes the state of the Response object and serializes it into a Message object.
        /// </summary>
        /// <param name="contextKey">The context key to associate with this network message.</param>
        /// <returns>A Message object with the serialized state of the Response.</returns>
        Message IResponse.ToMessage(int contextKey)
        {
            // The buffer is fixed at 8 bytes and cannot grow.
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                // Little-endian layout: 4-byte version, then 4-byte unsigned value.
                writer.Write(RequestVersion);
                writer.Write(this.ReturnValue);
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
                // 4 + 4 = 8 bytes.
                return sizeof(int) +
                       sizeof(uint);
            }
        }
        #endregion
    }
}
