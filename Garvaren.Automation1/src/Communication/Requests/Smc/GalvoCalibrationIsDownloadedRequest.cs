/*
 * Carries the query asking whether galvo calibration data is downloaded for an axis, and its
 * boolean answer, to and from binary Messages routed by opcode 3 and subcode 77. The request holds
 * only the axis and the response only the flag. Each class writes its version stamp first, then
 * its value. CreateFrom reads them back in the same order and rejects any leftover bytes. The
 * request's CreateResponse turns the returned Message into a typed
 * GalvoCalibrationIsDownloadedResponse.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System;
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// The request that asks whether calibration data is downloaded for an axis.
    /// </summary>
    public sealed class GalvoCalibrationIsDownloadedRequest : IRequest<GalvoCalibrationIsDownloadedResponse>, IRequest
    {
        /// <summary>
        /// Shared with the response class; both sides compare the first four bytes of every payload
        /// against this value.
        /// </summary>
        internal static readonly int RequestVersion = 1972615789;

        private GalvoCalibrationIsDownloadedRequest()
        {
        }

        /// <summary>
        /// Create a request with all its data.
        /// </summary>
        /// <param name="axis">The axis to query.</param>
        public GalvoCalibrationIsDownloadedRequest(uint axis)
        {
            this.Axis = axis;
        }

        /// <summary>
        /// The axis to query.
        /// </summary>
        public System.UInt32 Axis { get; internal set; }

        /// <summary>
        /// Expects exactly 8 bytes: the version stamp, then the axis as a uint. Routing is checked
        /// first, so a message with another subcode never reaches the reader.
        /// </summary>
        internal static GalvoCalibrationIsDownloadedRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 77)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new GalvoCalibrationIsDownloadedRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                request.Axis = reader.ReadUInt32();
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }

        /// <summary>
        /// Both CreateResponse implementations decode the reply the same way; the generic one hands
        /// back the typed response without a cast.
        /// </summary>
        GalvoCalibrationIsDownloadedResponse IRequest<GalvoCalibrationIsDownloadedResponse>.CreateResponse(Message message)
        {
            return GalvoCalibrationIsDownloadedResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return GalvoCalibrationIsDownloadedResponse.CreateFrom(message);
        }

        /// <summary>
        /// Writes the version and the axis into an 8-byte fixed buffer, and places the contextKey
        /// into the routing key unchanged.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.Axis);
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(3, 77, contextKey), data);
        }

        private int getMessageDataSize()
        {
            // 4 bytes of version plus 4 of axis. The sum must track every write in ToMessage, or
            // the position check there throws.
            return sizeof(int) + sizeof(uint);
        }
    }

    /// <summary>
    /// The response for <see cref="GalvoCalibrationIsDownloadedRequest"/>.
    /// </summary>
    public sealed class GalvoCalibrationIsDownloadedResponse : IResponse
    {
        internal static readonly int RequestVersion = 1972615789;

        /// <summary>
        /// Create an empty response.
        /// </summary>
        private GalvoCalibrationIsDownloadedResponse()
        {
        }

        /// <summary>
        /// Create a response with all its data.
        /// </summary>
        /// <param name="isDownloaded">Indicates if calibration data is currently downloaded for the given axis.</param>
        public GalvoCalibrationIsDownloadedResponse(bool isDownloaded)
        {
            this.IsDownloaded = isDownloaded;
        }

        /// <summary>
        /// Indicates if calibration data is currently downloaded for the given axis.
        /// </summary>
        /// <remarks>
        /// This value is returned by the controller after finishing the command.
        /// </remarks>
        public System.Boolean IsDownloaded { get; internal set; }

        /// <summary>
        /// Payload must be exactly 5 bytes: the version stamp, then one flag byte.
        /// </summary>
        internal static GalvoCalibrationIsDownloadedResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 77)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new GalvoCalibrationIsDownloadedResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // Any nonzero byte decodes as true, so 1 and 255 both read as downloaded, while
                // ToMessage only ever writes 255 or 0.
                response.IsDownloaded = reader.ReadByte() != 0;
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
                // True is written as 255 and false as 0, one byte either way, which is why
                // getMessageDataSize adds sizeof(byte).
                writer.Write(this.IsDownloaded ? (byte)255 : (byte)0);
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(3, 77, contextKey), data);
        }

        private int getMessageDataSize()
        {
            // A 4-byte version plus a 1-byte flag gives a 5-byte payload.
            return sizeof(int) + sizeof(byte);
        }
    }
}
