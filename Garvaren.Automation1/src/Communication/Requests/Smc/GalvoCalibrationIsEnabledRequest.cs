/*
 * Carries the query asking whether a given calibration type is enabled on an axis, and its boolean
 * answer, to and from binary Messages routed by opcode 3 and subcode 78. The request sends the
 * version stamp, the axis and the calibration type. The response sends the stamp and one flag
 * byte. CreateFrom on either class checks the routing key and version, reads the fields in the
 * order ToMessage wrote them, and fails if the byte count differs. The request's CreateResponse
 * decodes the reply Message into the typed response.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System;
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// The request that asks whether a calibration type is enabled on an axis.
    /// </summary>
    public sealed class GalvoCalibrationIsEnabledRequest : IRequest<GalvoCalibrationIsEnabledResponse>, IRequest
    {
        /// <summary>
        /// Must equal the response's RequestVersion; both classes write it first and compare it
        /// first on decode.
        /// </summary>
        internal static readonly int RequestVersion = 828474892;

        private GalvoCalibrationIsEnabledRequest()
        {
        }

        /// <summary>
        /// Create a request with all its data.
        /// </summary>
        /// <param name="axis">The axis to query.</param>
        /// <param name="calibrationType">The calibration type to query.</param>
        public GalvoCalibrationIsEnabledRequest(uint axis, GalvoCalibrationType calibrationType)
        {
            this.Axis = axis;
            this.CalibrationType = calibrationType;
        }

        /// <summary>
        /// The axis to query.
        /// </summary>
        public System.UInt32 Axis { get; internal set; }

        /// <summary>
        /// The calibration type to query.
        /// </summary>
        public GalvoCalibrationType CalibrationType { get; internal set; }

        /// <summary>
        /// Expects exactly 12 bytes: version, axis and calibration type, 4 bytes each. A null
        /// message or a wrong opcode or subcode throws before any byte is read.
        /// </summary>
        internal static GalvoCalibrationIsEnabledRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 78)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new GalvoCalibrationIsEnabledRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                request.Axis = reader.ReadUInt32();
                // The cast from int accepts any value, so an unnamed GalvoCalibrationType number
                // is passed through as is rather than rejected here.
                request.CalibrationType = (GalvoCalibrationType)reader.ReadInt32();
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }

        GalvoCalibrationIsEnabledResponse IRequest<GalvoCalibrationIsEnabledResponse>.CreateResponse(Message message)
        {
            return GalvoCalibrationIsEnabledResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return GalvoCalibrationIsEnabledResponse.CreateFrom(message);
        }

        /// <summary>
        /// Fills a 12-byte fixed buffer; because the MemoryStream cannot grow, a write past its end
        /// throws, and a shortfall is caught by the position check.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.Axis);
                // Sent as a 4-byte int so it lines up with the ReadInt32 in CreateFrom.
                writer.Write((int)this.CalibrationType);
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(3, 78, contextKey), data);
        }

        private int getMessageDataSize()
        {
            // Example: 4 + 4 + 4 = 12 bytes for version, axis and calibration type.
            return sizeof(int) + sizeof(uint) + sizeof(int);
        }
    }

    /// <summary>
    /// The response for <see cref="GalvoCalibrationIsEnabledRequest"/>.
    /// </summary>
    public sealed class GalvoCalibrationIsEnabledResponse : IResponse
    {
        /// <summary>
        /// Same stamp as the request; a reply carrying any other value fails CreateFrom with a
        /// version mismatch.
        /// </summary>
        internal static readonly int RequestVersion = 828474892;

        /// <summary>
        /// Create an empty response.
        /// </summary>
        private GalvoCalibrationIsEnabledResponse()
        {
        }

        /// <summary>
        /// Create a response with all its data.
        /// </summary>
        /// <param name="isEnabled">Indicates if the given calibration type is currently enabled.</param>
        public GalvoCalibrationIsEnabledResponse(bool isEnabled)
        {
            this.IsEnabled = isEnabled;
        }

        /// <summary>
        /// Indicates if the given calibration type is currently enabled.
        /// </summary>
        /// <remarks>
        /// This value is returned by the controller after finishing the command.
        /// </remarks>
        public System.Boolean IsEnabled { get; internal set; }

        /// <summary>
        /// The reply payload must be exactly 5 bytes: a 4-byte version, then the flag byte.
        /// </summary>
        internal static GalvoCalibrationIsEnabledResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 78)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new GalvoCalibrationIsEnabledResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // Any nonzero byte counts as enabled, not only the 255 that ToMessage writes.
                response.IsEnabled = reader.ReadByte() != 0;
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return response;
        }

        Message IResponse.ToMessage(int contextKey)
        {
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                // One byte, 255 for true and 0 for false, matching the single ReadByte in
                // CreateFrom.
                writer.Write(this.IsEnabled ? (byte)255 : (byte)0);
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(3, 78, contextKey), data);
        }

        private int getMessageDataSize()
        {
            return sizeof(int) + sizeof(byte);
        }
    }
}
