namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;

    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// Atomic operation to get a real value from a controller variable command response.
    /// </summary>
    public sealed class TaskCommandGetRealResponse : IResponse
    {
        #region Fields
        /// <summary>
        /// The version of the serialized message layout.
        /// </summary>
        internal static readonly int RequestVersion = -1848679613;
        #endregion

        #region Constructors
        /// <summary>
        /// Parameterless constructor for <see cref="TaskCommandGetRealResponse"/>.
        /// </summary>
        private TaskCommandGetRealResponse()
        {
        }

        /// <summary>
        /// Constructor for <see cref="TaskCommandGetRealResponse"/>.
        /// </summary>
        /// <param name="returnValue">The task command return value</param>
        public TaskCommandGetRealResponse(double returnValue)
        {
            // Stored as an 8-byte IEEE 754 double, so NaN and infinities round-trip unchanged.
            this.ReturnValue = returnValue;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the task command return value.
        /// </summary>
        public double ReturnValue { get; internal set; }
        #endregion

        #region Ctor
        /// <summary>
        /// Creates a TaskCommandGetRealResponse object from a <see cref="Message"/> object.
        /// </summary>
        /// <param name="message">The request message.</param>
        /// <returns>A new request object.</returns>
        internal static TaskCommandGetRealResponse CreateFrom(Message message)
        {
            // The checks run null, opcode, subcode, version and then length, each failing with its
            // own exception.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            // Shares the TaskCommandGetReal subcode with the request type.
            if (message.RoutingKey.Subcode != (int)SmcSubcode.TaskCommandGetReal)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // Uses the private constructor so ReturnValue can be set after reading.
            var request = new TaskCommandGetRealResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Must equal TaskCommandGetRealRequest.RequestVersion; change both when the layout
                // changes.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Short data makes BinaryReader throw EndOfStreamException.
                request.ReturnValue = reader.ReadDouble();
                // Trailing bytes are rejected rather than ignored.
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
            // The MemoryStream over a fixed array cannot grow, so writing beyond 12 bytes throws.
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                // Little-endian layout: 4-byte version, then 8-byte double.
                writer.Write(RequestVersion);
                writer.Write(this.ReturnValue);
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
                // 4 + 8 = 12 bytes.
                return sizeof(int) +
                       sizeof(double);
            }
        }
        #endregion
    }
}
