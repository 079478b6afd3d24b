namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// Represents a request to read the memory of a drive ASYNCHRONOUSLY.
    /// </summary>
    public sealed class AsyncDriveMemoryReadRequest : IRequest<AsyncDriveMemoryReadResponse>, IRequest
    {
        /// <summary>
        /// Shared with the response type, so both ends of subcode 122 must change this value
        /// together.
        /// </summary>
        internal static readonly int RequestVersion = 752765534;

        /// <summary>
        /// Used only by deserialization, which fills every property from the buffer.
        /// </summary>
        private AsyncDriveMemoryReadRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncDriveMemoryReadRequest"/> class.
        /// </summary>
        /// <param name="nodeNumber">Node number.</param>
        /// <param name="core">Core identifier.</param>
        /// <param name="address">Address of drive to read from (Note: This is the 32-bit drive address, not the 16-bit CAN address).</param>
        /// <param name="readSize">Number of bytes to read.</param>
        public AsyncDriveMemoryReadRequest(uint nodeNumber, uint core, uint address, uint readSize)
        {
            this.NodeNumber = nodeNumber;
            this.Core = core;
            this.Address = address;
            this.ReadSize = readSize;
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
        /// Gets the address of drive to read from (Note: This is the 32-bit drive address, not the 16-bit CAN address).
        /// </summary>
        public uint Address { get; internal set; }

        /// <summary>
        /// Gets the number of bytes to read.
        /// </summary>
        public uint ReadSize { get; internal set; }

        /// <summary>
        /// Field order on the wire is stamp, NodeNumber, Core, Address, ReadSize, each 4 bytes
        /// little-endian; it must match ToMessage exactly.
        /// </summary>
        internal static AsyncDriveMemoryReadRequest CreateFrom(Message message)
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

            AsyncDriveMemoryReadRequest object_out = new AsyncDriveMemoryReadRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                object_out.NodeNumber = reader.ReadUInt32();
                object_out.Core = reader.ReadUInt32();
                object_out.Address = reader.ReadUInt32();
                object_out.ReadSize = reader.ReadUInt32();
                // A buffer longer than 20 bytes is rejected. A shorter one fails earlier, because
                // BinaryReader throws at end of stream.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return object_out;
        }

        /// <summary>
        /// Both CreateResponse forms decode a reply on the same opcode and subcode as this request.
        /// </summary>
        AsyncDriveMemoryReadResponse IRequest<AsyncDriveMemoryReadResponse>.CreateResponse(Message message)
        {
            return AsyncDriveMemoryReadResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return AsyncDriveMemoryReadResponse.CreateFrom(message);
        }

        /// <summary>
        /// Routing 3/122 plus the caller's context key, which pairs the reply with this request.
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
                writer.Write(this.ReadSize);
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 122, contextKey), messageData);
        }

        /// <summary>
        /// Stamp plus four UInt32 fields: 4 + 4 + 4 + 4 + 4 = 20 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            return (4 + 4) + 4 + 4 + 4;
        }
    }
}
