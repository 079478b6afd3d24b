using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class StopResponse : IResponse
    {
        internal static readonly int RequestVersion = -372864281;

        public StopResponse() {}

        internal static StopResponse CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 1)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var ret = new StopResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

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

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Garvaren.Automation1.Communication.ClientServer.Message(new Garvaren.Automation1.Communication.ClientServer.RoutingKey(3, 1, contextKey), data);
        }

        private int getMessageDataSize()
        {
            return
                4 + // int
                0;
        }

    }
}
