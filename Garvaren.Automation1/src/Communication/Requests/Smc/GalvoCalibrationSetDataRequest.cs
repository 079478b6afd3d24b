/*
 * Sends a block of galvo calibration data for one axis as a binary Message routed by opcode 3 and
 * subcode 75, and handles its empty reply. The request payload is the version stamp, the axis,
 * then the data as a 4-byte length followed by that many bytes. Its size therefore depends on the
 * array and is computed from CalibrationData_Length before writing. The reply holds only the
 * version stamp. CreateFrom on each class rejects a wrong routing key, version or leftover bytes.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System;
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// The request that sends galvo calibration data for an axis.
    /// </summary>
    public sealed class GalvoCalibrationSetDataRequest : IRequest<GalvoCalibrationSetDataResponse>, IRequest
    {
        /// <summary>
        /// Shared with GalvoCalibrationSetDataResponse; both compare the first four payload bytes
        /// against it.
        /// </summary>
        internal static readonly int RequestVersion = 1290049147;

        private GalvoCalibrationSetDataRequest()
        {
        }

        /// <summary>
        /// Create a request with all its data.
        /// </summary>
        /// <param name="axis">The axis the calibration data belongs to.</param>
        /// <param name="calibrationData">The calibration data.</param>
        public GalvoCalibrationSetDataRequest(uint axis, byte[] calibrationData)
        {
            this.Axis = axis;
            // The array is stored as passed, not copied, so changes the caller makes afterwards
            // show up in the next ToMessage.
            this.CalibrationData = calibrationData;
        }

        /// <summary>
        /// The calibration data.
        /// </summary>
        public System.Byte[] CalibrationData { get; internal set; } = new byte[0];

        /// <summary>
        /// The axis the calibration data belongs to.
        /// </summary>
        public System.UInt32 Axis { get; internal set; }

        /// <summary>
        /// Used both for the length prefix and for sizing the buffer, so the two always agree.
        /// CalibrationData must not be null when this is read.
        /// </summary>
        internal int CalibrationData_Length
        {
            get { return this.CalibrationData.Length; }
        }

        /// <summary>
        /// Reads the version and axis, then the length-prefixed data. The byte array is allocated
        /// at the length taken from the payload before its contents are read, so the prefix must
        /// come before the bytes on the wire.
        /// </summary>
        internal static GalvoCalibrationSetDataRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 75)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new GalvoCalibrationSetDataRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                request.Axis = reader.ReadUInt32();
                // Creates an array of the length read from the payload, filled with zeros; the
                // next line then reads each element from the payload in order.
                request.CalibrationData = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), new Func<byte>(() => 0));
                SerializationHelper.DeserializeArray<byte>(request.CalibrationData, new Func<byte>(() => reader.ReadByte()));
                // If the prefix was smaller than the bytes actually sent, the surplus stays unread
                // and this check rejects the message.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }

        GalvoCalibrationSetDataResponse IRequest<GalvoCalibrationSetDataResponse>.CreateResponse(Message message)
        {
            return GalvoCalibrationSetDataResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return GalvoCalibrationSetDataResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.Axis);
                // The length goes out as a 4-byte int ahead of the bytes themselves, in the order
                // CreateFrom reads them.
                writer.Write(this.CalibrationData_Length);
                SerializationHelper.SerializeArray<byte>(this.CalibrationData, new Action<byte>(value => writer.Write(value)));
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(3, 75, contextKey), data);
        }

        private int getMessageDataSize()
        {
            // Example: 10 bytes of calibration data give 4 + 4 + 4 + 10 = 22 bytes; empty data
            // gives 12.
            return sizeof(int) + sizeof(uint) + sizeof(int) + this.CalibrationData_Length;
        }
    }

    /// <summary>
    /// The response for <see cref="GalvoCalibrationSetDataRequest"/>.
    /// </summary>
    public sealed class GalvoCalibrationSetDataResponse : IResponse
    {
        internal static readonly int RequestVersion = 1290049147;

        /// <summary>
        /// Create an empty response.
        /// </summary>
        public GalvoCalibrationSetDataResponse()
        {
        }

        /// <summary>
        /// The reply carries only the version stamp, so its payload must be exactly 4 bytes.
        /// </summary>
        internal static GalvoCalibrationSetDataResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 75)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new GalvoCalibrationSetDataResponse();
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
        /// Writes only the 4-byte version, routed with the same opcode and subcode the request
        /// used.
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
            return new Message(new RoutingKey(3, 75, contextKey), data);
        }

        private int getMessageDataSize()
        {
            return sizeof(int);
        }
    }
}
