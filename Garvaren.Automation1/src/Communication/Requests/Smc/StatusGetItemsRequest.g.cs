using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class StatusGetItemsRequest : IRequest<StatusGetItemsResponse>
    {
        internal static readonly int RequestVersion = -331316463;

        public StatusGetItemsRequest.StatusItemDefinition[] ItemDefinitions { get; internal set; } = new StatusGetItemsRequest.StatusItemDefinition[0];

        private StatusGetItemsRequest() {}

        public StatusGetItemsRequest(StatusGetItemsRequest.StatusItemDefinition[] itemDefinitions)
        {
            ItemDefinitions = itemDefinitions;
        }

        public class StatusItemDefinition
        {
            public int StatusItem { get; internal set; }
            public int Argument { get; internal set; }
            public int ContextKey { get; internal set; }

            internal StatusItemDefinition() {}

            public StatusItemDefinition(int statusItem, int argument, int contextKey)
            {
                this.StatusItem = statusItem;
                this.Argument = argument;
                this.ContextKey = contextKey;
            }
        }

        internal int ItemDefinitions_Length => ItemDefinitions.Length;

        internal static StatusGetItemsRequest CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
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

            var ret = new StatusGetItemsRequest();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                ret.ItemDefinitions = SerializationHelper.CreateArray(readArrayLength(reader, 12), () => { return new StatusGetItemsRequest.StatusItemDefinition(); });
                for (int i = 0; i < ret.ItemDefinitions_Length; i++)
                {
                    ret.ItemDefinitions[i].StatusItem = reader.ReadInt32();
                    ret.ItemDefinitions[i].Argument = reader.ReadInt32();
                    ret.ItemDefinitions[i].ContextKey = reader.ReadInt32();

                }

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return ret;
        }

        StatusGetItemsResponse IRequest<StatusGetItemsResponse>.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return StatusGetItemsResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return StatusGetItemsResponse.CreateFrom(message);
        }

        Garvaren.Automation1.Communication.ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            byte[] data = new byte[this.getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                writer.Write(ItemDefinitions_Length);
                for (int i = 0; i < ItemDefinitions_Length; i++)
                {
                    writer.Write(ItemDefinitions[i].StatusItem);
                    writer.Write(ItemDefinitions[i].Argument);
                    writer.Write(ItemDefinitions[i].ContextKey);

                }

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
            int size = 4;

            size += 4;
            for (int i = 0; i < ItemDefinitions_Length; i++)
            {
                size += 4;

                size += 4;

                size += 4;

            }

            return size;
        }
    }
}
