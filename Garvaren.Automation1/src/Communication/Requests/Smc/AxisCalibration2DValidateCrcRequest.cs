/*
 * Converts a request carrying one unsigned 32-bit value, CalculatedCrc, to and from its Smc
 * message. ToMessage writes the version tag followed by that value into an 8-byte buffer.
 * CreateFrom checks the routing key and version, reads the value back and requires the payload to
 * end there. Replies are decoded by AxisCalibration2DValidateCrcResponse.CreateFrom through the
 * CreateResponse methods.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>Describes an AxisCalibration2DValidateCrc request.</summary>
    public sealed class AxisCalibration2DValidateCrcRequest : IRequest<AxisCalibration2DValidateCrcResponse>
    {
        /// <summary>
        /// Compared against the first four payload bytes on decode; the response class declares the
        /// same value.
        /// </summary>
        internal static readonly int RequestVersion = -57411779;

        /// <summary>
        /// Only CreateFrom uses this constructor, setting CalculatedCrc after construction.
        /// </summary>
        private AxisCalibration2DValidateCrcRequest()
        {
        }

        /// <summary>Constructs a new request.</summary>
        /// <param name="calculatedCrc">CalculatedCrc</param>
        public AxisCalibration2DValidateCrcRequest(uint calculatedCrc)
        {
            this.CalculatedCrc = calculatedCrc;
        }

        /// <summary>CalculatedCrc</summary>
        public uint CalculatedCrc { get; internal set; }

        /// <summary>
        /// The payload must be exactly 8 bytes. Fewer makes ReadUInt32 throw EndOfStreamException,
        /// and more fails the final position check.
        /// </summary>
        internal static AxisCalibration2DValidateCrcRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != (int)SmcSubcode.AxisCalibration2DValidateCrc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new AxisCalibration2DValidateCrcRequest();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != AxisCalibration2DValidateCrcRequest.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Read as an unsigned little-endian 32-bit value, so values above int.MaxValue
                // round-trip unchanged.
                request.CalculatedCrc = reader.ReadUInt32();

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        AxisCalibration2DValidateCrcResponse IRequest<AxisCalibration2DValidateCrcResponse>.CreateResponse(Message message)
        {
            return AxisCalibration2DValidateCrcResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return AxisCalibration2DValidateCrcResponse.CreateFrom(message);
        }

        /// <summary>
        /// The buffer is sized first so that the position check can confirm every counted byte was
        /// written.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var buffer = new byte[this.getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                writer.Write(AxisCalibration2DValidateCrcRequest.RequestVersion);
                writer.Write(this.CalculatedCrc);

                if (writer.BaseStream.Position != buffer.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.AxisCalibration2DValidateCrc, contextKey), buffer);
        }

        /// <summary>
        /// 4 (version) + 4 (CalculatedCrc) = 8 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            int size = 0;

            // version
            size += sizeof(int);

            // request
            size += sizeof(uint); // CalculatedCrc

            return size;
        }
    }
}
