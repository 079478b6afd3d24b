namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System;
    using System.IO;
    using System.Text;

    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// Atomic operation to get a string value from a controller variable command response.
    /// </summary>
    public sealed class TaskCommandGetStringResponse : IResponse
    {
        #region Fields
        /// <summary>
        /// The version of the serialized message layout.
        /// </summary>
        internal static readonly int RequestVersion = 1419257539;
        #endregion

        #region Constructors
        /// <summary>
        /// Parameterless constructor for <see cref="TaskCommandGetStringResponse"/>.
        /// </summary>
        private TaskCommandGetStringResponse()
        {
        }

        /// <summary>
        /// Constructor for <see cref="TaskCommandGetStringResponse"/>.
        /// </summary>
        /// <param name="returnValue">The task command return value</param>
        public TaskCommandGetStringResponse(string returnValue)
        {
            // Encodes to UTF-8 at once, so only bytes are stored; a null string makes
            // Encoding.GetBytes throw.
            this.ReturnValue_String = returnValue;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the UTF-8 encoded task command return value.
        /// </summary>
        internal byte[] ReturnValue { get; set; } = new byte[0];

        /// <summary>
        /// Gets the length in bytes of the encoded task command return value.
        /// </summary>
        internal int ReturnValue_Length
        {
            // Counts encoded bytes, not characters; for example "é" is 1 character but 2 bytes.
            get
            {
                return this.ReturnValue.Length;
            }
        }

        /// <summary>
        /// Gets the task command return value as a string.
        /// </summary>
        public string ReturnValue_String
        {
            get
            {
                // Decodes the stored bytes on every read; any UTF-8 text round-trips through the
                // setter and back.
                return Encoding.UTF8.GetString(this.ReturnValue);
            }

            internal set
            {
                this.ReturnValue = Encoding.UTF8.GetBytes(value);
            }
        }
        #endregion

        #region Ctor
        /// <summary>
        /// Creates a TaskCommandGetStringResponse object from a <see cref="Message"/> object.
        /// </summary>
        /// <param name="message">The request message.</param>
        /// <returns>A new request object.</returns>
        internal static TaskCommandGetStringResponse CreateFrom(Message message)
        {
            // The checks run null, opcode, subcode, version and then length, as in the fixed-size
            // messages.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            // Shares the TaskCommandGetString subcode with the request type.
            if (message.RoutingKey.Subcode != (int)SmcSubcode.TaskCommandGetString)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new TaskCommandGetStringResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Must equal TaskCommandGetStringRequest.RequestVersion.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // A 4-byte byte count comes first and sizes the array before any text byte is
                // read.
                request.ReturnValue = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                // Reads exactly as many bytes as the count says; a count larger than the
                // remaining bytes was refused above.
                SerializationHelper.DeserializeArray(request.ReturnValue, () =>
                {
                    return reader.ReadByte();
                });
                // With the length prefix, leftover bytes mean the count and the payload disagree.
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
            // The size depends on the current byte length; the array is fixed and cannot grow.
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                // Layout: 4-byte version, 4-byte byte count, then the raw UTF-8 bytes with no
                // terminator.
                writer.Write(RequestVersion);
                // The count is the byte length, matching what CreateFrom reads back.
                writer.Write(this.ReturnValue_Length);
                SerializationHelper.SerializeArray(this.ReturnValue, serialize_value =>
                {
                    writer.Write(serialize_value);
                });
                // Catches a mismatch between the written bytes and the size computed from
                // ReturnValue_Length.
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
                // For example "abc" gives 4 + 4 + 3 = 11 bytes, and an empty string gives 8.
                return sizeof(int) +
                       sizeof(Int32) +
                       this.ReturnValue_Length;
            }
        }
        #endregion
    }
}
