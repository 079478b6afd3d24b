/*
 * Converts a request carrying a list of axis indices to and from its Smc message. The payload is
 * the version tag, an int count and that many little-endian int indices. getMessageDataSize sizes
 * the buffer from the array length, ToMessage fills it and CreateFrom reads it back. Before
 * allocating, CreateFrom checks the count against the remaining bytes, so a count that cannot fit
 * fails with InvalidDataException rather than driving the array size.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>Describes an StatusGetAxisInfo request.</summary>
    public sealed class StatusGetAxisInfoRequest : IRequest<StatusGetAxisInfoResponse>
    {
        /// <summary>
        /// Compared against the first four payload bytes on decode.
        /// </summary>
        internal static readonly int RequestVersion = 1760184609;

        /// <summary>
        /// Only CreateFrom uses this constructor. AxisIndices starts empty and is replaced after
        /// decoding.
        /// </summary>
        private StatusGetAxisInfoRequest()
        {
        }

        /// <summary>Constructs a new request.</summary>
        /// <param name="axisIndices">Axis Indices.</param>
        public StatusGetAxisInfoRequest(int[] axisIndices)
        {
            // The reference is kept, not copied, so later changes the caller makes to the array
            // appear in the next ToMessage.
            this.AxisIndices = axisIndices;
        }

        /// <summary>Axis Indices.</summary>
        public int[] AxisIndices { get; internal set; } = new int[]{};

        /// <summary>
        /// Supplies both the count written ahead of the indices and the size used by
        /// getMessageDataSize.
        /// </summary>
        internal int AxisIndices_Length
        {
            get
            {
                return this.AxisIndices.Length;
            }
        }

        internal static StatusGetAxisInfoRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != (int)SmcSubcode.StatusGetAxisInfo)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new StatusGetAxisInfoRequest();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != StatusGetAxisInfoRequest.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                var axisIndicesLength = reader.ReadInt32();
                // Bounds the count by the bytes left after the version and the count. A 16-byte
                // payload is at position 8 here with 8 bytes left, so it allows at most 2 indices,
                // and a count of 3 or -1 is rejected before any array is created.
                if (axisIndicesLength < 0 || axisIndicesLength > (message.Data.Length - reader.BaseStream.Position) / sizeof(int))
                {
                    throw new InvalidDataException("Element count does not fit the buffer.");
                }
                request.AxisIndices = SerializationHelper.CreateArray<int>(axisIndicesLength, () => new int());
                // Reads one int per array slot, in the order ToMessage wrote them.
                SerializationHelper.DeserializeArray<int>(request.AxisIndices, () => reader.ReadInt32());

                // The count check still allows fewer indices than the remaining bytes hold, and
                // this check catches that case. Count 1 in a 16-byte payload leaves 4 unread bytes
                // and fails here.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        StatusGetAxisInfoResponse IRequest<StatusGetAxisInfoResponse>.CreateResponse(Message message)
        {
            return StatusGetAxisInfoResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return StatusGetAxisInfoResponse.CreateFrom(message);
        }

        /// <summary>
        /// Buffer sizing, writing and the position check follow the same pattern as decoding in
        /// reverse: count first, then values.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var buffer = new byte[this.getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                writer.Write(StatusGetAxisInfoRequest.RequestVersion);

                // The count goes first and the values follow, matching CreateFrom's read order.
                writer.Write(this.AxisIndices_Length);
                SerializationHelper.SerializeArray<int>(this.AxisIndices, (serialize_value) => { writer.Write(serialize_value); });

                if (writer.BaseStream.Position != buffer.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.StatusGetAxisInfo, contextKey), buffer);
        }

        /// <summary>
        /// 8 + 4 × count bytes; three indices give 20.
        /// </summary>
        private int getMessageDataSize()
        {
            int size = 0;

            // version
            size += sizeof(int);

            // request
            size += sizeof(int); // AxisIndices_Length
            size += sizeof(int) * this.AxisIndices_Length; // AxisIndices

            return size;
        }
    }
}
