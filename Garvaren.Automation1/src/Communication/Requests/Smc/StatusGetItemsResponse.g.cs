using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class StatusGetItemsResponse : IResponse
    {
        internal static readonly int RequestVersion = -331316463;

        public double[] ItemValues { get; internal set; } = new double[0];

        private StatusGetItemsResponse() {}

        public StatusGetItemsResponse(double[] itemValues)
        {
            ItemValues = itemValues;
        }

        internal int ItemValues_Length => ItemValues.Length;

        internal static StatusGetItemsResponse CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 5)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var ret = new StatusGetItemsResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                ret.ItemValues = SerializationHelper.CreateArray(readArrayLength(reader, 8), () => { return (double)0.0; });
                SerializationHelper.DeserializeArray(ret.ItemValues, () => { return reader.ReadDouble(); });

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return ret;
        }

        Garvaren.Automation1.Communication.ClientServer.Message IResponse.ToMessage(int contextKey)
        {
            byte[] data = new byte[this.getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                writer.Write(ItemValues_Length);
                SerializationHelper.SerializeArray(ItemValues, (double serialize_value) => { writer.Write(serialize_value); });

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Garvaren.Automation1.Communication.ClientServer.Message(new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 5, contextKey), data);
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
                4 + // int
                (8 * ItemValues_Length) + // double
                0;
        }
    }
}
