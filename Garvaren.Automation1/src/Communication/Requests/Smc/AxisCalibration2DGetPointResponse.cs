/*
 * Serializes and parses the reply to a get-point request: one calibration point, made of unsigned
 * row and column numbers and three double corrections, placed behind the shared version stamp
 * under opcode 3, subcode 36. ToMessage and CreateFrom walk the point's fields in the same order.
 * getMessageDataSize counts those same fields, so all three methods must change in step.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

// auto-generated
#pragma warning disable

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class AxisCalibration2DGetPointResponse : IResponse
    {
        /// <summary>
        /// Matches AxisCalibration2DGetPointRequest.RequestVersion. A reply stamped with any other
        /// value is rejected in CreateFrom.
        /// </summary>
        internal static readonly int RequestVersion = 344961473;

        // only for deserialization
        private AxisCalibration2DGetPointResponse()
        {
        }

        public AxisCalibration2DGetPointResponse(AxisCalibration2DPoint point)
        {
            Point = point;
        }

        // members
        public AxisCalibration2DPoint Point { get; internal set; } = new AxisCalibration2DPoint();


        // deserializer
        internal static AxisCalibration2DGetPointResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 36)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // The private constructor leaves Point at its initializer's fresh instance, so the
            // reads below can assign into result.Point without a null check.
            var result = new AxisCalibration2DGetPointResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // The order is RowNumber, ColumnNumber, then the corrections for axes 1 to 3,
                // matching ToMessage.
                result.Point.RowNumber = reader.ReadUInt32();
                result.Point.ColumnNumber = reader.ReadUInt32();
                result.Point.CorrectionAxis1 = reader.ReadDouble();
                result.Point.CorrectionAxis2 = reader.ReadDouble();
                result.Point.CorrectionAxis3 = reader.ReadDouble();
                // Any bytes past the 36th make the decode fail.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }

        Message IResponse.ToMessage(int contextKey)
        {
            var storage = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(storage)))
            {
                writer.Write(RequestVersion);
                writer.Write(Point.RowNumber);
                writer.Write(Point.ColumnNumber);
                writer.Write(Point.CorrectionAxis1);
                writer.Write(Point.CorrectionAxis2);
                writer.Write(Point.CorrectionAxis3);
                if (writer.BaseStream.Position != storage.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            // Uses the same opcode and subcode as the request, so the request's CreateResponse
            // accepts this message.
            return new Message(new RoutingKey(3, 36, contextKey), storage);
        }

        private int getMessageDataSize()
        {
            // 4 version + 4 row + 4 column + 3 × 8 correction doubles = 36 bytes.
            var size = sizeof(int);
            size += sizeof(uint);
            size += sizeof(uint);
            size += sizeof(double);
            size += sizeof(double);
            size += sizeof(double);
            return size;
        }
    }
}
