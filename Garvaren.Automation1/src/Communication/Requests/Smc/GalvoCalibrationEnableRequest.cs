/*
 * Converts a galvo calibration enable command between its typed form and a binary Message routed
 * by opcode 3 and subcode 76. A caller builds GalvoCalibrationEnableRequest from eight values and
 * serializes it through IRequest.ToMessage. The receiving side rebuilds it with CreateFrom. The
 * reply travels back as GalvoCalibrationEnableResponse, which the request's CreateResponse
 * decodes. Both classes put the same version stamp first in every payload. Each rejects a payload
 * whose version, routing key or length differs, so ToMessage and CreateFrom must keep the same
 * field order.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// The request that enables a galvo calibration on an axis.
    /// </summary>
    public sealed class GalvoCalibrationEnableRequest : IRequest<GalvoCalibrationEnableResponse>, IRequest
    {
        /// <summary>
        /// Written first in every payload and compared on decode. It must equal the response's
        /// RequestVersion, because both ends check the same stamp; changing only one makes every
        /// exchange fail with a version mismatch.
        /// </summary>
        internal static readonly int RequestVersion = 171202957;

        /// <summary>
        /// Used only by CreateFrom, which then fills the properties through their internal setters
        /// as it reads the payload.
        /// </summary>
        private GalvoCalibrationEnableRequest()
        {
        }

        /// <summary>
        /// Create a request with all its data.
        /// </summary>
        public GalvoCalibrationEnableRequest(uint axis, GalvoCalibrationType calibrationType, uint numberOfOutputAxes, uint numberOfRows, uint numberOfColumns, uint rowSampleDistanceCounts, uint columnSampleDistanceCounts, uint analogOutputNumber)
        {
            this.Axis = axis;
            this.CalibrationType = calibrationType;
            this.NumberOfOutputAxes = numberOfOutputAxes;
            this.NumberOfRows = numberOfRows;
            this.NumberOfColumns = numberOfColumns;
            this.RowSampleDistanceCounts = rowSampleDistanceCounts;
            this.ColumnSampleDistanceCounts = columnSampleDistanceCounts;
            this.AnalogOutputNumber = analogOutputNumber;
        }

        public System.UInt32 Axis { get; internal set; }

        public GalvoCalibrationType CalibrationType { get; internal set; }

        public System.UInt32 NumberOfOutputAxes { get; internal set; }

        public System.UInt32 NumberOfRows { get; internal set; }

        public System.UInt32 NumberOfColumns { get; internal set; }

        public System.UInt32 RowSampleDistanceCounts { get; internal set; }

        public System.UInt32 ColumnSampleDistanceCounts { get; internal set; }

        public System.UInt32 AnalogOutputNumber { get; internal set; }

        /// <summary>
        /// Rebuilds a request from a received message. It checks the message and routing key, then
        /// reads the version and the eight values in exactly the order ToMessage writes them. A
        /// payload shorter than 36 bytes makes BinaryReader throw EndOfStreamException before the
        /// length check is reached.
        /// </summary>
        internal static GalvoCalibrationEnableRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            // Opcode and subcode are checked before the payload is touched, so a message for
            // another command fails here instead of being misread as this layout.
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 76)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new GalvoCalibrationEnableRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                request.Axis = reader.ReadUInt32();
                // The enum travels as a 32-bit integer and the cast accepts any value, so a number
                // with no named GalvoCalibrationType member comes through unchanged.
                request.CalibrationType = (GalvoCalibrationType)reader.ReadInt32();
                request.NumberOfOutputAxes = reader.ReadUInt32();
                request.NumberOfRows = reader.ReadUInt32();
                request.NumberOfColumns = reader.ReadUInt32();
                request.RowSampleDistanceCounts = reader.ReadUInt32();
                request.ColumnSampleDistanceCounts = reader.ReadUInt32();
                request.AnalogOutputNumber = reader.ReadUInt32();
                // Bytes left after the last field mean the sender used a different layout;
                // rejecting them keeps a mismatched message from decoding silently.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }

        GalvoCalibrationEnableResponse IRequest<GalvoCalibrationEnableResponse>.CreateResponse(Message message)
        {
            return GalvoCalibrationEnableResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return GalvoCalibrationEnableResponse.CreateFrom(message);
        }

        /// <summary>
        /// Serializes into a buffer sized up front by getMessageDataSize. The MemoryStream wraps
        /// that fixed array and cannot grow, so writing more than was sized throws, and writing
        /// less is caught by the position check below.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.Axis);
                writer.Write((int)this.CalibrationType);
                writer.Write(this.NumberOfOutputAxes);
                writer.Write(this.NumberOfRows);
                writer.Write(this.NumberOfColumns);
                writer.Write(this.RowSampleDistanceCounts);
                writer.Write(this.ColumnSampleDistanceCounts);
                writer.Write(this.AnalogOutputNumber);
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            // The contextKey goes into the routing key unchanged, next to the same opcode and
            // subcode that CreateFrom checks.
            return new Message(new RoutingKey(3, 76, contextKey), data);
        }

        private int getMessageDataSize()
        {
            // Version, axis and calibration type take 4 bytes each, and the six remaining uint
            // fields take 24, giving 36 bytes. This sum must change whenever ToMessage writes a
            // field more or less.
            return sizeof(int) + sizeof(uint) + sizeof(int) + (6 * sizeof(uint));
        }
    }

    /// <summary>
    /// The response for <see cref="GalvoCalibrationEnableRequest"/>.
    /// </summary>
    public sealed class GalvoCalibrationEnableResponse : IResponse
    {
        internal static readonly int RequestVersion = 171202957;

        /// <summary>
        /// Create an empty response.
        /// </summary>
        public GalvoCalibrationEnableResponse()
        {
        }

        /// <summary>
        /// The reply carries nothing beyond the version, so a valid payload is exactly 4 bytes. A
        /// longer one fails the length check, and a shorter one throws from ReadInt32.
        /// </summary>
        internal static GalvoCalibrationEnableResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 76)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new GalvoCalibrationEnableResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return response;
        }

        /// <summary>
        /// Produces a 4-byte payload holding only the version stamp, routed with the same opcode
        /// and subcode as the request.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(3, 76, contextKey), data);
        }

        private int getMessageDataSize()
        {
            return sizeof(int);
        }
    }
}
