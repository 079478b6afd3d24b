/*
 * Serializes a request holding a table number, a row and a column into a fixed 16-byte payload
 * routed as opcode 3, subcode 36, and parses such a payload back. ToMessage sizes a buffer with
 * getMessageDataSize, writes the version stamp and then each field, and wraps the bytes in a
 * Message. CreateFrom checks the routing codes, the version and the exact length before it fills
 * an instance. Replies are decoded by AxisCalibration2DGetPointResponse, which carries the same
 * version stamp and codes.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

// auto-generated
#pragma warning disable

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class AxisCalibration2DGetPointRequest : IRequest<AxisCalibration2DGetPointResponse>
    {
        /// <summary>
        /// Written first in the payload and compared on decode. The response class holds the same
        /// value, so both must change together.
        /// </summary>
        internal static readonly int RequestVersion = 344961473;

        // only for deserialization
        private AxisCalibration2DGetPointRequest()
        {
        }

        public AxisCalibration2DGetPointRequest(uint tableNumber, int row, int column)
        {
            TableNumber = tableNumber;
            Row = row;
            Column = column;
        }

        // members
        public uint TableNumber { get; internal set; }

        public int Row { get; internal set; }

        public int Column { get; internal set; }

        // deserializer
        internal static AxisCalibration2DGetPointRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // Routing codes are checked before any byte is read, so a message meant for another
            // request fails here instead of being misparsed.
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 36)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var result = new AxisCalibration2DGetPointRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                result.TableNumber = reader.ReadUInt32();
                result.Row = reader.ReadInt32();
                result.Column = reader.ReadInt32();
                // The position must land exactly on the end of the payload. A payload that is too
                // short has already thrown EndOfStreamException during a read, and extra trailing
                // bytes are rejected here.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }

        /// <summary>
        /// The generic and non-generic CreateResponse both delegate to the response's CreateFrom,
        /// so a reply decodes the same way through either interface.
        /// </summary>
        AxisCalibration2DGetPointResponse IRequest<AxisCalibration2DGetPointResponse>.CreateResponse(Message message)
        {
            return AxisCalibration2DGetPointResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return AxisCalibration2DGetPointResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            // A MemoryStream over a fixed array cannot grow, so writing more than
            // getMessageDataSize counted throws, and writing less is caught by the position check
            // below.
            var storage = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(storage)))
            {
                writer.Write(RequestVersion);
                writer.Write(TableNumber);
                writer.Write(Row);
                writer.Write(Column);
                if (writer.BaseStream.Position != storage.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(3, 36, contextKey), storage);
        }

        private int getMessageDataSize()
        {
            // Must mirror ToMessage field for field: 4 version + 4 table + 4 row + 4 column = 16
            // bytes.
            var size = sizeof(int);
            size += sizeof(uint);
            size += sizeof(int);
            size += sizeof(int);
            return size;
        }
    }
}
