using System;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class StatusGetDriveInfoItemsRequest : IRequest<StatusGetDriveInfoItemsResponse>
    {
        internal static readonly int RequestVersion = 266208781;

        public uint ItemCode { get; internal set; }
        public uint AdditionalData { get; internal set; }
        public uint[] Axes { get; internal set; } = new UInt32[0];

        private StatusGetDriveInfoItemsRequest() {}

        public StatusGetDriveInfoItemsRequest(uint itemCode, uint additionalData, uint[] axes)
        {
            ItemCode = itemCode;
            AdditionalData = additionalData;
            Axes = axes;
        }

        internal int Axes_Length => Axes.Length;

        internal static StatusGetDriveInfoItemsRequest CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var ret = new StatusGetDriveInfoItemsRequest();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                ret.ItemCode = reader.ReadUInt32();
                ret.AdditionalData = reader.ReadUInt32();
                ret.Axes = SerializationHelper.CreateArray(readArrayLength(reader, 4), () => { return (UInt32)0; });
                SerializationHelper.DeserializeArray(ret.Axes, () => { return reader.ReadUInt32(); });

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return ret;
        }

        StatusGetDriveInfoItemsResponse IRequest<StatusGetDriveInfoItemsResponse>.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return StatusGetDriveInfoItemsResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return StatusGetDriveInfoItemsResponse.CreateFrom(message);
        }

        Garvaren.Automation1.Communication.ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            byte[] data = new byte[this.getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                writer.Write(ItemCode);
                writer.Write(AdditionalData);
                writer.Write(Axes_Length);
                SerializationHelper.SerializeArray(Axes, (uint serialize_value) => { writer.Write(serialize_value); });

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Garvaren.Automation1.Communication.ClientServer.Message(new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 6, contextKey), data);
        }

        private static int readArrayLength(BinaryReader reader, int elementSize)
        {
            int length = reader.ReadInt32();
            if (length < 0 || length > (reader.BaseStream.Length - reader.BaseStream.Position) / elementSize)
            {
                throw new InvalidDataException("Array length exceeds the remaining buffer.");
            }
            return length;
        }

        private int getMessageDataSize()
        {
            return
                4 + // int
                4 + // UInt32
                4 + // UInt32
                4 + // int
                (4 * Axes_Length) + // UInt32
                0;
        }
    }
}
