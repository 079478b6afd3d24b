/*
 * Serializes and parses a request carrying a table number and a mode value, as a 12-byte payload
 * under opcode 3, subcode 37. ToMessage writes the version stamp, TableNumber and Mode into an
 * exactly sized buffer. CreateFrom checks the routing codes, the version and the length before it
 * restores them. Its reply, AxisCalibration2DSetModeResponse, carries nothing beyond the shared
 * version stamp.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

// auto-generated
#pragma warning disable

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class AxisCalibration2DSetModeRequest : IRequest<AxisCalibration2DSetModeResponse>
    {
        /// <summary>
        /// The same value appears in AxisCalibration2DSetModeResponse. A mismatch on either side
        /// makes CreateFrom throw the version-mismatch exception.
        /// </summary>
        internal static readonly int RequestVersion = -842487741;

        // only for deserialization
        private AxisCalibration2DSetModeRequest()
        {
        }

        /// <summary>
        /// Mode is a raw uint and is not range-checked here.
        /// </summary>
        public AxisCalibration2DSetModeRequest(uint tableNumber, uint mode)
        {
            TableNumber = tableNumber;
            Mode = mode;
        }

        // members
        public uint TableNumber { get; internal set; }

        public uint Mode { get; internal set; }

        // deserializer
        internal static AxisCalibration2DSetModeRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            // Subcode 37 must match both ToMessage and the response class.
            if (message.RoutingKey.Subcode != 37)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var result = new AxisCalibration2DSetModeRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // TableNumber comes before Mode, as ToMessage writes them. Both are uint, so a
                // swap in either method would go undetected.
                result.TableNumber = reader.ReadUInt32();
                result.Mode = reader.ReadUInt32();
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }

        /// <summary>
        /// Both CreateResponse forms decode the reply with the set-mode response's CreateFrom,
        /// which only validates the envelope.
        /// </summary>
        AxisCalibration2DSetModeResponse IRequest<AxisCalibration2DSetModeResponse>.CreateResponse(Message message)
        {
            return AxisCalibration2DSetModeResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return AxisCalibration2DSetModeResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer length comes from getMessageDataSize, and the position check below
            // confirms that the writes filled it.
            var storage = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(storage)))
            {
                writer.Write(RequestVersion);
                writer.Write(TableNumber);
                writer.Write(Mode);
                if (writer.BaseStream.Position != storage.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(3, 37, contextKey), storage);
        }

        private int getMessageDataSize()
        {
            // 4 version + 4 table + 4 mode = 12 bytes.
            var size = sizeof(int);
            size += sizeof(uint);
            size += sizeof(uint);
            return size;
        }
    }
}
