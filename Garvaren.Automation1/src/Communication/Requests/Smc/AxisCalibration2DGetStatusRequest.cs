/*
 * Serializes and parses a request that carries only a table number, as an 8-byte payload under
 * opcode 3, subcode 34. ToMessage writes the version stamp and TableNumber into an exactly sized
 * buffer. CreateFrom checks the routing codes, the version and the length before it restores
 * TableNumber. Its reply is decoded through AxisCalibration2DGetStatusResponse.CreateFrom, which
 * shares the version stamp and codes.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

// auto-generated
#pragma warning disable

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class AxisCalibration2DGetStatusRequest : IRequest<AxisCalibration2DGetStatusResponse>
    {
        /// <summary>
        /// Shared with AxisCalibration2DGetStatusResponse. A payload whose first four bytes differ
        /// from this value is rejected.
        /// </summary>
        internal static readonly int RequestVersion = 392560839;

        // only for deserialization
        private AxisCalibration2DGetStatusRequest()
        {
        }

        public AxisCalibration2DGetStatusRequest(uint tableNumber)
        {
            TableNumber = tableNumber;
        }

        // members
        public uint TableNumber { get; internal set; }

        // deserializer
        internal static AxisCalibration2DGetStatusRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            // Subcode 34 here and in ToMessage must agree, or this class could not read back the
            // messages it builds.
            if (message.RoutingKey.Subcode != 34)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var result = new AxisCalibration2DGetStatusRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // A payload of exactly 8 bytes passes. With 4 bytes this read throws
                // EndOfStreamException, and with 12 bytes the check below rejects it.
                result.TableNumber = reader.ReadUInt32();
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }

        /// <summary>
        /// Both CreateResponse forms parse the reply with the status response's decoder, not with
        /// this class's.
        /// </summary>
        AxisCalibration2DGetStatusResponse IRequest<AxisCalibration2DGetStatusResponse>.CreateResponse(Message message)
        {
            return AxisCalibration2DGetStatusResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return AxisCalibration2DGetStatusResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            var storage = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(storage)))
            {
                writer.Write(RequestVersion);
                writer.Write(TableNumber);
                if (writer.BaseStream.Position != storage.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            // contextKey goes into the routing key as given, and CreateFrom does not check it.
            return new Message(new RoutingKey(3, 34, contextKey), storage);
        }

        private int getMessageDataSize()
        {
            // 4 version + 4 table = 8 bytes.
            var size = sizeof(int);
            size += sizeof(uint);
            return size;
        }
    }
}
