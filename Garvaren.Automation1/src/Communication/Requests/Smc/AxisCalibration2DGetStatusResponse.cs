/*
 * Serializes and parses the reply to a status request: two unsigned values, AllocatedPoints and
 * Mode, placed after the version stamp in a 12-byte payload under opcode 3, subcode 34. CreateFrom
 * and ToMessage use the same field order. getMessageDataSize must count the same fields for the
 * buffer to come out exactly full.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

// auto-generated
#pragma warning disable

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class AxisCalibration2DGetStatusResponse : IResponse
    {
        /// <summary>
        /// Must equal AxisCalibration2DGetStatusRequest.RequestVersion, since the request's
        /// CreateResponse decodes its reply through this class.
        /// </summary>
        internal static readonly int RequestVersion = 392560839;

        // only for deserialization
        private AxisCalibration2DGetStatusResponse()
        {
        }

        /// <summary>
        /// Mode is carried as a raw uint, and no values are checked in either direction.
        /// </summary>
        public AxisCalibration2DGetStatusResponse(uint allocatedPoints, uint mode)
        {
            AllocatedPoints = allocatedPoints;
            Mode = mode;
        }

        // members
        public uint AllocatedPoints { get; internal set; }

        public uint Mode { get; internal set; }

        // deserializer
        internal static AxisCalibration2DGetStatusResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 34)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // Created through the private constructor so that the values read below can be set
            // through the internal setters.
            var result = new AxisCalibration2DGetStatusResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // AllocatedPoints comes before Mode. Both are uint, so swapping them here or in
                // ToMessage would silently exchange the two values.
                result.AllocatedPoints = reader.ReadUInt32();
                result.Mode = reader.ReadUInt32();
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
                writer.Write(AllocatedPoints);
                writer.Write(Mode);
                if (writer.BaseStream.Position != storage.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            // Routed with the request's opcode and subcode, which CreateFrom checks on the
            // receiving side.
            return new Message(new RoutingKey(3, 34, contextKey), storage);
        }

        private int getMessageDataSize()
        {
            // 4 version + 4 + 4 = 12 bytes.
            var size = sizeof(int);
            size += sizeof(uint);
            size += sizeof(uint);
            return size;
        }
    }
}
