namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;

    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// Atomic operation to get an integer value from a controller variable command response.
    /// </summary>
    public sealed class TaskCommandGetIntegerResponse : IResponse
    {
        #region Fields
        /// <summary>
        /// The version of the serialized message layout.
        /// </summary>
        internal static readonly int RequestVersion = -2034000452;
        #endregion

        #region Constructors
        /// <summary>
        /// Parameterless constructor for <see cref="TaskCommandGetIntegerResponse"/>.
        /// </summary>
        private TaskCommandGetIntegerResponse()
        {
        }

        /// <summary>
        /// Constructor for <see cref="TaskCommandGetIntegerResponse"/>.
        /// </summary>
        /// <param name="returnValue">The task command return value</param>
        public TaskCommandGetIntegerResponse(long returnValue)
        {
            // The value is written as 8 bytes, so the full range of long is carried unchanged.
            this.ReturnValue = returnValue;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the task command return value.
        /// </summary>
        public long ReturnValue { get; internal set; }
        #endregion

        #region Ctor
        /// <summary>
        /// Creates a TaskCommandGetIntegerResponse object from a <see cref="Message"/> object.
        /// </summary>
        /// <param name="message">The request message.</param>
        /// <returns>A new request object.</returns>
        internal static TaskCommandGetIntegerResponse CreateFrom(Message message)
        {
            // The checks run in order (null, opcode, subcode, version, length) so each kind of
            // mismatch gets its own exception before any payload byte is read.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // Opcode and subcode together identify this message type; a message with another
            // subcode would be misread as a long.
            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)SmcSubcode.TaskCommandGetInteger)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // The private parameterless constructor exists so this method can fill the properties
            // after reading.
            var request = new TaskCommandGetIntegerResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The version stamp is shared with the matching request type, so both must change
                // together when the layout changes.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // If fewer than 8 bytes follow the version, BinaryReader throws
                // EndOfStreamException here.
                request.ReturnValue = reader.ReadInt64();
                // Rejects trailing bytes, so a longer or newer layout fails instead of being
                // partly read.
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
            // The buffer has a fixed size; the MemoryStream over it cannot grow, so writing past
            // the end throws.
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                // Layout in little-endian order: 4-byte version, then 8-byte value.
                writer.Write(RequestVersion);
                writer.Write(this.ReturnValue);
                // Catches a layout that writes fewer bytes than getMessageDataSize reports.
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(
                new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.TaskCommandGetInteger, contextKey),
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
                // 4 + 8 = 12 bytes; this must match the writes in ToMessage and the reads in
                // CreateFrom.
                return sizeof(int) +
                       sizeof(long);
            }
        }
        #endregion
    }
}
