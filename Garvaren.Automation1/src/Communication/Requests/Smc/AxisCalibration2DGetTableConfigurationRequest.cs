/*
 * Serializes and parses a request that carries only a table number, as an 8-byte payload under
 * opcode 3, subcode 38. ToMessage writes the version stamp and TableNumber into an exactly sized
 * buffer. CreateFrom reverses this with routing, version and length checks. Its reply is decoded
 * by AxisCalibration2DGetTableConfigurationResponse, which shares the version stamp and codes and
 * carries a much larger payload.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

// auto-generated
#pragma warning disable

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class AxisCalibration2DGetTableConfigurationRequest : IRequest<AxisCalibration2DGetTableConfigurationResponse>
    {
        /// <summary>
        /// Also held by AxisCalibration2DGetTableConfigurationResponse. The two values must stay
        /// equal for replies to decode.
        /// </summary>
        internal static readonly int RequestVersion = 1881697426;

        // only for deserialization
        private AxisCalibration2DGetTableConfigurationRequest()
        {
        }

        public AxisCalibration2DGetTableConfigurationRequest(uint tableNumber)
        {
            TableNumber = tableNumber;
        }

        // members
        public uint TableNumber { get; internal set; }

        // deserializer
        internal static AxisCalibration2DGetTableConfigurationRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // A message with another opcode or subcode is rejected before its data is opened.
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 38)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var result = new AxisCalibration2DGetTableConfigurationRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // TableNumber is the only field, so a valid payload is exactly 8 bytes, and
                // anything longer fails the check below.
                result.TableNumber = reader.ReadUInt32();
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }

        /// <summary>
        /// Both CreateResponse forms return the table configuration response, decoded by its own
        /// CreateFrom.
        /// </summary>
        AxisCalibration2DGetTableConfigurationResponse IRequest<AxisCalibration2DGetTableConfigurationResponse>.CreateResponse(Message message)
        {
            return AxisCalibration2DGetTableConfigurationResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return AxisCalibration2DGetTableConfigurationResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            // The fixed-size MemoryStream cannot grow, so the fields written below must match what
            // getMessageDataSize counts.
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
            return new Message(new RoutingKey(3, 38, contextKey), storage);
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
