namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// Represents a request to write the memory of a drive ASYNCHRONOUSLY.
    /// </summary>
    public sealed class AsyncDriveMemoryWriteRequest : IRequest<AsyncDriveMemoryWriteResponse>, IRequest
    {
        /// <summary>
        /// Shared with the write response for subcode 123; both must change together.
        /// </summary>
        internal static readonly int RequestVersion = 1760655133;

        private AsyncDriveMemoryWriteRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncDriveMemoryWriteRequest"/> class.
        /// </summary>
        /// <param name="nodeNumber">Node number.</param>
        /// <param name="core">Core identifier.</param>
        /// <param name="address">Address of drive to write to (Note: This is the 32-bit drive address, not the 16-bit CAN address).</param>
        /// <param name="writeData">Data array containing the values to write to the drive's memory.</param>
        public AsyncDriveMemoryWriteRequest(uint nodeNumber, uint core, uint address, byte[] writeData)
        {
            this.NodeNumber = nodeNumber;
            this.Core = core;
            this.Address = address;
            this.WriteData = writeData;
        }

        /// <summary>
        /// Gets the node number of the drive.
        /// </summary>
        public uint NodeNumber { get; internal set; }

        /// <summary>
        /// Gets the core identifier of the node specified.
        /// </summary>
        public uint Core { get; internal set; }

        /// <summary>
        /// Gets the address of drive to write to (Note: This is the 32-bit drive address, not the 16-bit CAN address).
        /// </summary>
        public uint Address { get; internal set; }

        /// <summary>
        /// Gets the data array containing the values to write to the drive's memory.
        /// </summary>
        public byte[] WriteData { get; internal set; } = new byte[0];

        internal int WriteData_Length
        {
            get { return this.WriteData.Length;  }
        }

        /// <summary>
        /// Layout is stamp, NodeNumber, Core, Address, Int32 byte count, then the bytes, read in
        /// that order.
        /// </summary>
        internal static AsyncDriveMemoryWriteRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 123)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AsyncDriveMemoryWriteRequest object_out = new AsyncDriveMemoryWriteRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                object_out.NodeNumber = reader.ReadUInt32();
                object_out.Core = reader.ReadUInt32();
                object_out.Address = reader.ReadUInt32();
                // The length prefix sizes the array, and then exactly that many bytes are read.
                object_out.WriteData = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => default(byte));
                SerializationHelper.DeserializeArray(object_out.WriteData, () => reader.ReadByte());
                // Extra bytes beyond the declared count are rejected, so the prefix and the
                // payload must agree.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return object_out;
        }

        AsyncDriveMemoryWriteResponse IRequest<AsyncDriveMemoryWriteResponse>.CreateResponse(Message message)
        {
            return AsyncDriveMemoryWriteResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return AsyncDriveMemoryWriteResponse.CreateFrom(message);
        }

        /// <summary>
        /// Fields are written in the same order CreateFrom reads them; the count goes just before
        /// the data.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            byte[] messageData = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.NodeNumber);
                writer.Write(this.Core);
                writer.Write(this.Address);
                writer.Write(this.WriteData_Length);
                SerializationHelper.SerializeArray(this.WriteData, (serialize_value) => writer.Write(serialize_value));
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 123, contextKey), messageData);
        }

        /// <summary>
        /// Fixed header of 20 bytes plus the data. Example: 8 bytes of data give 28.
        /// </summary>
        private int getMessageDataSize()
        {
            return ((4 + 4) + 4 + 4 + 4) + this.WriteData_Length;
        }
    }
}
