/*
 * Serializes and parses a request that carries a table number and a variable-length array of
 * calibration points, under opcode 3, subcode 35. The payload is the version stamp, TableNumber
 * and a 32-bit point count, then 28 bytes per point (two uints and three doubles).
 * getMessageDataSize walks the array to size the buffer, and ToMessage writes the count from
 * Points_Length followed by each point. CreateFrom reads the count through SerializationHelper,
 * builds the array and fills each point in the same order.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

// auto-generated
#pragma warning disable

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class AxisCalibration2DSetMultiplePointsRequest : IRequest<AxisCalibration2DSetMultiplePointsResponse>
    {
        /// <summary>
        /// Shared with AxisCalibration2DSetMultiplePointsResponse. Both must be updated if the
        /// point layout changes.
        /// </summary>
        internal static readonly int RequestVersion = -1219240597;

        // only for deserialization
        private AxisCalibration2DSetMultiplePointsRequest()
        {
        }

        /// <summary>
        /// The array reference is stored as given, so later changes to its elements are what
        /// ToMessage serializes.
        /// </summary>
        public AxisCalibration2DSetMultiplePointsRequest(uint tableNumber, AxisCalibration2DPoint[] points)
        {
            TableNumber = tableNumber;
            Points = points;
        }

        // members
        public AxisCalibration2DPoint[] Points { get; internal set; } = new AxisCalibration2DPoint[0];
        public uint TableNumber { get; internal set; }


        // Length fields
        internal Int32 Points_Length { get { return Points.Length; } }
        // deserializer
        internal static AxisCalibration2DSetMultiplePointsRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 35)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var result = new AxisCalibration2DSetMultiplePointsRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                result.TableNumber = reader.ReadUInt32();
                // The point count is read through SerializationHelper, and the array is built with
                // a factory for new AxisCalibration2DPoint elements. The loop below fills
                // Points[i] field by field in write order.
                result.Points = SerializationHelper.CreateArray<AxisCalibration2DPoint>(SerializationHelper.ReadArrayLength(reader, 1), () => new AxisCalibration2DPoint());
                // Each iteration consumes 28 bytes, so a payload too short for Points_Length
                // points throws EndOfStreamException in a read.
                for (var i = 0; i < result.Points_Length; i++)
                {
                    result.Points[i].RowNumber = reader.ReadUInt32();
                    result.Points[i].ColumnNumber = reader.ReadUInt32();
                    result.Points[i].CorrectionAxis1 = reader.ReadDouble();
                    result.Points[i].CorrectionAxis2 = reader.ReadDouble();
                    result.Points[i].CorrectionAxis3 = reader.ReadDouble();
                }
                // Once the count and the points are consumed, leftover bytes mean the count is
                // smaller than the data, and the decode fails.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }

        AxisCalibration2DSetMultiplePointsResponse IRequest<AxisCalibration2DSetMultiplePointsResponse>.CreateResponse(Message message)
        {
            return AxisCalibration2DSetMultiplePointsResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return AxisCalibration2DSetMultiplePointsResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            var storage = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(storage)))
            {
                writer.Write(RequestVersion);
                writer.Write(TableNumber);
                // The count comes before the points so the reader knows how many 28-byte records
                // follow. An empty array writes a count of 0 and no records.
                writer.Write(Points_Length);
                for (var i = 0; i < Points_Length; i++)
                {
                    writer.Write(Points[i].RowNumber);
                    writer.Write(Points[i].ColumnNumber);
                    writer.Write(Points[i].CorrectionAxis1);
                    writer.Write(Points[i].CorrectionAxis2);
                    writer.Write(Points[i].CorrectionAxis3);
                }
                if (writer.BaseStream.Position != storage.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            // Routed under subcode 35, which both CreateFrom methods for this exchange require.
            return new Message(new RoutingKey(3, 35, contextKey), storage);
        }

        private int getMessageDataSize()
        {
            var size = sizeof(int);
            size += sizeof(uint);
            size += sizeof(int);
            // For example, 2 points give 4 version + 4 table + 4 count + 2 × 28 = 68 bytes, and 0
            // points give 12.
            for (var i = 0; i < Points_Length; i++)
            {
                size += sizeof(uint);
                size += sizeof(uint);
                size += sizeof(double);
                size += sizeof(double);
                size += sizeof(double);
            }
            return size;
        }
    }
}
