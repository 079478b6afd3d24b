namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// Represents a response for the request to read the memory of a drive ASYNCHRONOUSLY.
    /// </summary>
    public sealed class AsyncDriveMemoryReadResponse : IResponse
    {
        /// <summary>
        /// Must equal the request's stamp for subcode 122.
        /// </summary>
        internal static readonly int RequestVersion = 752765534;

        private AsyncDriveMemoryReadResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncDriveMemoryReadResponse"/> class.
        /// </summary>
        /// <param name="readData">Data array containing the drive's memory values.</param>
        public AsyncDriveMemoryReadResponse(byte[] readData)
        {
            this.ReadData = readData;
        }

        /// <summary>
        /// Gets the data array containing the drive's memory values.
        /// </summary>
        public byte[] ReadData { get; internal set; } = new byte[0];

        internal int ReadData_Length
        {
            get { return this.ReadData.Length;  }
        }

        /// <summary>
        /// Layout is stamp, Int32 byte count, then that many raw bytes.
        /// </summary>
        internal static AsyncDriveMemoryReadResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 122)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AsyncDriveMemoryReadResponse object_out = new AsyncDriveMemoryReadResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The count is read from the wire before the array is sized, so the byte run must
                // follow it directly.
                object_out.ReadData = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => default(byte));
                SerializationHelper.DeserializeArray(object_out.ReadData, () => reader.ReadByte());
                // The count and the bytes that follow must fill the buffer exactly; a mismatched
                // count fails here or when it is read.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return object_out;
        }

        /// <summary>
        /// The written length prefix comes from ReadData.Length, so the prefix always matches the
        /// bytes written.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            byte[] messageData = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.ReadData_Length);
                SerializationHelper.SerializeArray(this.ReadData, (serialize_value) => writer.Write(serialize_value));
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 122, contextKey), messageData);
        }

        /// <summary>
        /// Example: 16 bytes of data give 4 + 4 + 16 = 24 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            return (4 + 4) + this.ReadData_Length;
        }
    }
}
